/*
 * Waits for an object tagged Pfeil to enter its trigger, then spawns KnallPrefab two units below,
 * shows BalloonObject, destroys Squid and enters Mode 1. In Mode 1 Wait counts down from 5 at 2.5
 * per second, so after about 2 seconds it shows Player again, sets the camera and player scripts
 * to Mode 1, hides FPSSpuckRohrObject and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Squidpop : MonoBehaviour {
	public GameObject Squid;
	public GameObject KnallPrefab;
	public GameObject FPSSpuckRohrObject;
	public GameObject CameraObject;
	public GameObject Player;
	public GameObject BalloonObject;
	public int Mode;
	public float Wait;
	
	public Squidpop() {
		this.Wait = 5f;
	}
	
	public virtual void Update() {
		if (this.Mode == 1) {
			this.Wait -= (2.5f * Time.deltaTime);
			if (this.Wait < 0) {
				CameraScript cameraScript = (CameraScript) this.CameraObject.GetComponent(typeof(CameraScript));
				PlayerScript playerScript = (PlayerScript) this.Player.GetComponent(typeof(PlayerScript));
				this.Player.active = true;
				cameraScript.Mode = 1;
				playerScript.Mode = 1;
				this.FPSSpuckRohrObject.active = false;
				Object.Destroy(this.gameObject);
			}
		}
	}
	
	public virtual void OnTriggerEnter(Collider col) {
		// The Mode 0 check makes any later hit do nothing.
		if (col.tag == "Pfeil" && this.Mode == 0) {
			Object.Instantiate(this.KnallPrefab, new Vector3(this.transform.position.x, (this.transform.position.y - 2), this.transform.position.z), this.transform.rotation);
			this.BalloonObject.active = true;
			Object.Destroy(this.Squid.gameObject);
			this.Mode = 1;
		}
	}
}
