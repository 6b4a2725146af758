/*
 * Counts Wait down at 10 per second, so the default 10 lasts one second. It then re-enables the
 * player and camera, clears Stuned and destroys itself.
 */
using UnityEngine;

public class CutsceneCameraScript : MonoBehaviour
{
	public float Wait = 10f;
	public GameObject PlayerObject;
	public GameObject CameraObject;
    
	
		void Update ()
	{
		Wait = Wait - 10 * Time.deltaTime; 
		if (Wait < 0) {
			PlayerObject.active = true;
			PlayerScript mPlayer = (PlayerScript)PlayerObject.GetComponent (typeof(PlayerScript));
			mPlayer.Stuned = 0; 
			CameraObject.active = true;
			Destroy (gameObject);
		}
	}
}
