/*
 * Pickup that spins in place and spawns appear particles when it starts. When a Player-tagged
 * collider enters while the camera's Mode is not 4, it moves the Player object onto the pickup,
 * 0.4 higher. It zeroes the rotation of player and camera and sets the camera to Mode 4. It then
 * sets the player's PlayerScript to Mode 0 with the Idle animation and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Spuckrohr : MonoBehaviour {

	public GameObject CameraObject;
	
	public GameObject Player;
	
	public GameObject FadeHelperObject;
	
	public GameObject Appearparticles;
	
	public Spuckrohr()
	{
		
	}
	
	// Use this for initialization
	public virtual void Start () {
		Instantiate(Appearparticles, transform.position, transform.rotation);
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			
			CameraScript cams = (CameraScript) CameraObject.GetComponent(typeof(CameraScript));
			// Mode 4 is the state this pickup sets, so once one pickup has been taken, entering
			// another does nothing.
			if (cams.Mode != 4)
			{
			
			PlayerScript ps = (PlayerScript) Player.GetComponent(typeof(PlayerScript));
			// Position is written one axis at a time through a copy because Vector3 is a struct
			// and transform.position returns a copy. The net result is the pickup's position
			// raised by 0.4 on Y.
			Vector3 playerPosX = Player.transform.position;
			playerPosX.x = transform.position.x;
			Player.transform.position = playerPosX;
			Vector3 playerPosY = Player.transform.position;
			playerPosY.y = transform.position.y + 0.4f;
			Player.transform.position = playerPosY;
			Vector3 playerPosZ = Player.transform.position;
			playerPosZ.z = transform.position.z;
			Player.transform.position = playerPosZ;
			// Zeroing x, y and z of a quaternion leaves only w, which stands for the identity
			// rotation when w is nonzero.
			Quaternion playerRotX = Player.transform.rotation;
			playerRotX.x = 0f;
			Player.transform.rotation = playerRotX;
			Quaternion playerRotY = Player.transform.rotation;
			playerRotY.y = 0f;
			Player.transform.rotation = playerRotY;
			Quaternion playerRotZ = Player.transform.rotation;
			playerRotZ.z = 0f;
			Player.transform.rotation = playerRotZ;
			cams.Mode = 4;
			cams.CheckForCamSymbol();
			Quaternion camRotX = CameraObject.transform.rotation;
			camRotX.x = 0f;
			CameraObject.transform.rotation = camRotX;
			Quaternion camRotY = CameraObject.transform.rotation;
			camRotY.y = 0f;
			CameraObject.transform.rotation = camRotY;
			Quaternion camRotZ = CameraObject.transform.rotation;
			camRotZ.z = 0f;
			CameraObject.transform.rotation = camRotZ;
			ps.Mode = 0;
			ps.BattyAnimation.animation.CrossFade("Idle");
			Destroy(gameObject);
			}
		}
	}
	
	public virtual void Update()
	{
		transform.Rotate(0f, 1.5f, 0f);
	}
	
	public virtual void Main()
	{
	}
}
