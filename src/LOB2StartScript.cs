/*
 * On player contact it activates Talkscene and hides the player. It places the main camera at
 * TalkSceneCam with CameraScript Mode 7 and both camera points set to it, then destroys itself so
 * it fires once.
 */
using UnityEngine;
using System;

[Serializable]
public class LOB2StartScript : MonoBehaviour
{
    public GameObject Talkscene;
    public GameObject PlayerPac;
    public GameObject MainCam;
    public Transform TalkSceneCam;
    public virtual void OnTriggerEnter(Collider col)
    {
	if (col.tag == "Player")
	{
	    Talkscene.active = true;
	    PlayerPac.active = false;
	    CameraScript cameraScript = (CameraScript) (MainCam.GetComponent(typeof(CameraScript)));
	    cameraScript.Mode = 7;
	    cameraScript.CurrentCamPoint = TalkSceneCam;
	    cameraScript.SavedCurrentCamPoint = TalkSceneCam;
	    MainCam.transform.position = TalkSceneCam.position;
	    MainCam.transform.rotation = TalkSceneCam.rotation;
	    UnityEngine.Object.Destroy(gameObject);
	}
    }
    public virtual void Main() {}
}
