using UnityEngine;

[System.Serializable]

public class WallFace : MonoBehaviour
{
	public GameObject Face1;
	public GameObject Face2;
	public GameObject Gitter1;
	public GameObject Player;
	public GameObject MainCamObject;
	public GameObject Cutscenecam;
	
	public void OnTriggerEnter( Collider col  )
	{
		// Checking Face2 keeps the beam from retriggering after the face has already switched.
		if( col.name == "MirrorStrahl" && !Face2.active)
		{
			
			Face1.active = false;
			Face2.active = true;
			var Gitterscript  = (Doorgatescript)Gitter1.GetComponent(typeof(Doorgatescript));
			Gitterscript.Mode = 1;
			Gitterscript.GateSound.Play();
			// Disables the player and main camera and hands view to the cutscene camera. As in
			// EingesperrtTriggerScript, the main camera waits at this face until CutsceneCameraScript
			// turns it back on.
			Player.active = false;
			var PlayerS  = (PlayerScript)Player.GetComponent(typeof(PlayerScript));
			PlayerS.Stuned = 1;
			MainCamObject.active = false;
			MainCamObject.transform.position = this.transform.position;
			Cutscenecam.active = true;
		}
	}
	
	public void Main() {
	}
	
}
