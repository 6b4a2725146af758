/*
 * A switch the player touches once. It starts the gate's descent, plays the gate sound and
 * deactivates the player object. It then points the camera at CutsceneCamera, keeping the previous
 * point and storing SavedMode 3, and swaps the switch's visible state.
 */
using UnityEngine;

public class GateSchalterScript : MonoBehaviour
{
	public GameObject Gate;
	public GameObject Schalter1;
	public GameObject Schalter2;
	public Transform CutsceneCamera;
	public GameObject CameraObject;
	
	
		void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player") {
			GateScript mGate = (GateScript)Gate.GetComponent (typeof(GateScript));
			// GateScript begins sinking the gate as soon as its Mode is 1.
			mGate.Mode = 1;
			mGate.GateSound.Play ();
			col.gameObject.active = false;      

			CameraScript mCamera = (CameraScript)CameraObject.GetComponent (typeof(CameraScript));
			mCamera.Mode = 5; 
			mCamera.SavedCurrentCamPoint = mCamera.CurrentCamPoint;
			mCamera.CurrentCamPoint = CutsceneCamera;
			mCamera.SavedMode = 3; 
            
			// Schalter2 appears in place of Schalter1 and this trigger object is switched off.
			Schalter1.active = false;
			Schalter2.active = true;
            
		}
	}
}
