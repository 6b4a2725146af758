/*
 * When the player enters this trigger, it starts the arcade through GameManagerScript and hides
 * the player object. It then snaps the main camera onto TalkSceneCam and removes the trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class ArcadeTriggerScript : MonoBehaviour
{
    public GameObject GameManagerObject;
    public GameObject PlayerPac;
    public GameObject MainCam;
    public Transform TalkSceneCam;
    public virtual void Start() {}
    public virtual void Update() {}
    public virtual void OnTriggerEnter(Collider col)
    {
	if (col.tag == "Player")
	{
	    GameManagerScript gameManager = (GameManagerScript) (GameManagerObject.gameObject.GetComponent(typeof(GameManagerScript)));
	    gameManager.StartArcade();
	    PlayerPac.active = false;
	    CameraScript cameraScript = (CameraScript) (MainCam.GetComponent(typeof(CameraScript)));
	    cameraScript.Mode = 7;
	    // The saved point is set as well as the current one, so both CameraScript point fields
	    // hold TalkSceneCam.
	    cameraScript.CurrentCamPoint = TalkSceneCam;
	    cameraScript.SavedCurrentCamPoint = TalkSceneCam;
	    MainCam.transform.position = TalkSceneCam.position;
	    MainCam.transform.rotation = TalkSceneCam.rotation;
	    // Destroying the trigger itself means a second entry cannot call StartArcade again.
	    UnityEngine.Object.Destroy(gameObject);
	}
    }
    public virtual void Main() {}
}
