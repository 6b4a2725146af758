/*
 * Spins one degree per frame about its z axis. When the player touches it, the player moves to
 * Reseter with sparkles, and the camera jumps to Resetcampoint in camera Mode 1.
 */
using UnityEngine;

[System.Serializable]

public class WrondDoorScript : MonoBehaviour
{
	public GameObject CameraObject;
	public Transform Reseter;
	public Transform Player;
	public GameObject Sparkles;
	public Transform Resetcampoint;
	
	public void Update()
	{
		this.transform.Rotate(0, 0, 1);
	}
	
	public void OnTriggerEnter( Collider col  )
	{
		if( col.tag == "Player" )
		{
			Player.position = Reseter.position;
			Instantiate(Sparkles, Player.position, Player.rotation);
			var Camscripte  = (CameraScript)CameraObject.GetComponent(typeof(CameraScript));
			Camscripte.Mode = 1;
			CameraObject.transform.position = Resetcampoint.position;
			Camscripte.CurrentCamPoint = Resetcampoint;
		}
	}
	
	public void Main() {
	}
	
}
