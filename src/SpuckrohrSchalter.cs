/*
 * Switch: a Player-tagged collider entering activates SpuckrohrObject, puts the camera into Mode 5
 * on the cutscene point while saving its current point and the mode to return to, deactivates the
 * entering object and swaps Schalter1 off and Schalter2 on.
 */
using UnityEngine;

[System.Serializable]
public class SpuckrohrSchalter : MonoBehaviour {

	public GameObject SpuckrohrObject;
	
	public GameObject Schalter1;
	
	public GameObject Schalter2;
	
	public Transform CutsceneCamera;
	
	public GameObject CameraObject;
	
	/// <summary>
	/// Mode written to the camera's SavedMode; defaults to 2 and, being public, can be set per
	/// switch in the Inspector.
	/// </summary>
	public int SavedCameraMode;
	
	public SpuckrohrSchalter()
	{
		SavedCameraMode = 2;
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			
			SpuckrohrObject.active = true;
			CameraScript cs = (CameraScript) CameraObject.GetComponent(typeof(CameraScript));
			cs.Mode = 5;
			
			// The current point must be saved before it is overwritten with CutsceneCamera.
			cs.SavedCurrentCamPoint = cs.CurrentCamPoint;
			cs.CurrentCamPoint = CutsceneCamera;
			cs.SavedMode = SavedCameraMode;
			col.gameObject.active = false;
			
			Schalter1.active = false;
			Schalter2.active = true;
		
		}
	}
	
	public virtual void Main()
	{
	}
}
