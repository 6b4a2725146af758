/*
 * Counts battery pickups reported by BatteryScript. On the fourth it hides the player, moves the
 * camera to CutsceneCamera with Mode 5 and activates DeLoreanEnter.
 */
using UnityEngine;
using System;

[Serializable]
public class DeLoreanControl : MonoBehaviour
{
    public GameObject CameraObject;
    public Transform CutsceneCamera;
    public GameObject Player;
    public int Batteries;
    public GameObject DeLoreanEnter;
    public virtual void Battery()
    {
	Batteries++;
	// The check uses ==, so the cutscene starts only at exactly four, and later calls skip it.
	if (Batteries == 4)
	{
	    Player.active = false;
	    CameraScript cameraScript = (CameraScript) (CameraObject.GetComponent(typeof(CameraScript)));
	    cameraScript.Mode = 5;
	    cameraScript.SavedCurrentCamPoint = cameraScript.CurrentCamPoint;
	    cameraScript.CurrentCamPoint = CutsceneCamera;
	    cameraScript.SavedMode = 2;
	    DeLoreanEnter.active = true;
	}
    }
    public virtual void Main() {}
}
