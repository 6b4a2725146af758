/*
 * On player entry, activates Talkscene, hides PlayerPac and switches MainCam's CameraScript to
 * Mode 7 with TalkSceneCam as its current and saved point. It then snaps the camera there and
 * destroys itself, so it fires once.
 */
using UnityEngine;

[System.Serializable]
public class TalksceneTrigger : MonoBehaviour {

	public GameObject Talkscene;
	public GameObject PlayerPac;
	public GameObject MainCam;
	public Transform TalkSceneCam;


	public void OnTriggerEnter (Collider col) {
	
	if (col.tag == "Player"){
	
	Talkscene.active = true;
	PlayerPac.active = false;
	CameraScript cam = MainCam.GetComponent(typeof(CameraScript)) as CameraScript;
	cam.Mode = 7;
	cam.CurrentCamPoint = TalkSceneCam;
	cam.SavedCurrentCamPoint = TalkSceneCam;
	MainCam.transform.position = TalkSceneCam.position;
	MainCam.transform.rotation = TalkSceneCam.rotation;
	
	Destroy(gameObject);}
	
	}

}
