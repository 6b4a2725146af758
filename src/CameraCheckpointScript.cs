/*
 * When the player enters, makes this transform the camera's current point with this checkpoint's
 * Mode and calls CheckForCamSymbol. Re-entering the current point changes nothing.
 */
using UnityEngine;

public class CameraCheckpointScript : MonoBehaviour
{
	public GameObject CameraObject;
	public int Mode = 1;
    
	void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player") {          
			CameraScript mCamera = (CameraScript)CameraObject.GetComponent (typeof(CameraScript));
			if (mCamera.CurrentCamPoint != transform) {
				mCamera.CurrentCamPoint = transform;
				mCamera.Mode = Mode;
				mCamera.CheckForCamSymbol ();
			}
		}
	}
}
