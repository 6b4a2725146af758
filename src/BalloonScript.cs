/*
 * A balloon that bobs in place until the player touches it, then rides along attached to the
 * player.
 */
using UnityEngine;

public class BalloonScript : MonoBehaviour
{
	/// <summary>
	/// 0 means floating and bobbing; 1 means carried. Nothing in this class sets it back to 0.
	/// </summary>
	private int Mode;
	public GameObject Appearparticles;
	private float BalloonGravitation = 1f;
	private int BalloonGravitationDir = 1;
	
		void Start ()
	{
		Instantiate (Appearparticles, transform.position, transform.rotation);
	}
	
		void Update ()
	{
		// BalloonGravitation moves toward -1 or 1 at 1 per second and turns at each bound. The
		// balloon drifts by -BalloonGravitation/4 units per second, so at most 0.25 units per
		// second up or down. One bound-to-bound swing takes about 2 s.
		if (Mode == 0) {
			if (BalloonGravitationDir == 1) {
				BalloonGravitation = BalloonGravitation - 1f * Time.deltaTime;
			}
			if (BalloonGravitationDir == 0) {
				BalloonGravitation = BalloonGravitation + 1f * Time.deltaTime;
			}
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
	}
	
		void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player" && Mode == 0) {
			PlayerScript mPlayer = (PlayerScript)col.gameObject.GetComponent (typeof(PlayerScript));  
			// CarringBallon limits the player to one balloon at a time. The chair script clears it
			// when the balloon is delivered.
			if (mPlayer.CarringBallon == 0) {              
				transform.position = col.transform.position;
				// Parenting to the player's transform makes the balloon follow the player without
				// further updates.
				transform.parent = col.transform.transform;
				mPlayer.BalloonSound.Play ();             
				mPlayer.CarringBallon = 1;
				Mode = 1;
			}
		}
	}
}
