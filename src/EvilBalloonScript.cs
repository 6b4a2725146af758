/*
 * A target balloon that bobs like the carried balloon. When a Pfeil-tagged object hits it, it
 * bursts and adds to the blowpipe's kill count.
 */
using UnityEngine;

public class EvilBalloonScript : MonoBehaviour
{    
	private float BalloonGravitation = 1f;
	private int BalloonGravitationDir = 1;
     
	public GameObject KnallPrefab;
	public GameObject FPSSpuckRohrObject;
		
		void Update ()
	{
		if (BalloonGravitationDir == 1) {
			BalloonGravitation = BalloonGravitation - 1f * Time.deltaTime;
		}
		if (BalloonGravitationDir == 0) {
			BalloonGravitation = BalloonGravitation + 1f * Time.deltaTime;
		}
		// BalloonGravitation swings between -1 and 1 at 1 per second. Drifting by a quarter of it
		// gives at most 0.25 units per second up or down.
		if (BalloonGravitation < -1f) {
			BalloonGravitationDir = 0;
		}
		if (BalloonGravitation > 1f) {
			BalloonGravitationDir = 1;
		}
		Vector3 pos = transform.position;
		pos.y = transform.position.y - BalloonGravitation / 4 * Time.deltaTime;
		transform.position = pos;
	}
    
		void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Pfeil") {
			Instantiate (KnallPrefab, transform.position, transform.rotation);
			FPSSpuckrohrScript mSpuckrohrScript = (FPSSpuckrohrScript)FPSSpuckRohrObject.GetComponent (typeof(FPSSpuckrohrScript));
			// FPSSpuckrohrScript compares this counter with LevelGoal to end the shooting stage.
			mSpuckrohrScript.KilledBalloons = mSpuckrohrScript.KilledBalloons + 1;
			Destroy (gameObject);
		}
	}
}
