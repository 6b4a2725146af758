/*
 * A chair that starts moving only when all four balloon objects are active. Each balloon is
 * switched on by delivering a carried balloon with the matching tag. It then swings between about
 * y 13 and y 20.5, and a player standing in its trigger is moved up or down by the same step so
 * they ride with it.
 */
using UnityEngine;

public class BeachchairScript : MonoBehaviour
{
	public GameObject Player;
	public GameObject Balloon1;
	public GameObject Balloon2;
	public GameObject Balloon3;
	public GameObject Balloon4;    
	public float ChairGravitation = 1f;
	/// <summary>
	/// 1 drives ChairGravitation down toward -1, so the chair sinks. 0 drives it up toward 1. The
	/// default 0 starts it rising.
	/// </summary>
	public int ChairGravitationDir;   
	
		void Update ()
	{
		if (Balloon1.active == true && Balloon2.active == true && Balloon3.active == true && Balloon4.active == true) {
			if (ChairGravitationDir == 1) {
				ChairGravitation = ChairGravitation - 0.5f * Time.deltaTime;
			}
			if (ChairGravitationDir == 0) {
				ChairGravitation = ChairGravitation + 0.5f * Time.deltaTime;
			}
			// The speed is clamped to [-1, 1] units per second. A full reversal from 1 to -1 at
			// 0.5 per second takes 4 s.
			if (ChairGravitation < -1f) {
				ChairGravitation = -1f;
			}
			if (ChairGravitation > 1f) {
				ChairGravitation = 1f;
			}
			// Only the direction flips at these heights, not the speed. Example: sinking at -1
			// when y drops below 13, it takes 2 s to reach 0 and sinks about 1 more unit before
			// rising, so the real range overshoots both limits.
			if (transform.position.y < 13f) {
				ChairGravitationDir = 0;
			}
			if (transform.position.y > 20.5f) {
				ChairGravitationDir = 1;
			}
			Vector3 pos = transform.position;
			pos.y = transform.position.y + ChairGravitation * Time.deltaTime;
			transform.position = pos;
		}
	}
	
		void OnTriggerEnter (Collider col)
	{
		// The Player field is read because the collider here is the delivered balloon, not the
		// player.
		PlayerScript mPlayer = (PlayerScript)Player.GetComponent (typeof(PlayerScript));  
		if (col.tag == "Balloon1") {
			Balloon1.active = true;
			Destroy (col.gameObject);   
			mPlayer.BalloonSound.Play ();     
			// Clearing CarringBallon lets the player pick up the next balloon.
			mPlayer.CarringBallon = 0;
		} else if (col.tag == "Balloon2") { 
			Balloon2.active = true;
			Destroy (col.gameObject);   
			mPlayer.BalloonSound.Play ();     
			mPlayer.CarringBallon = 0;
		} else if (col.tag == "Balloon3") { 
			Balloon3.active = true;
			Destroy (col.gameObject);   
			mPlayer.BalloonSound.Play ();     
			mPlayer.CarringBallon = 0;
		} else if (col.tag == "Balloon4") { 
			Balloon4.active = true;
			Destroy (col.gameObject);   
			mPlayer.BalloonSound.Play ();     
			mPlayer.CarringBallon = 0;
		}
		
	}
    
		void OnTriggerStay (Collider col)
	{        
		if (col.tag == "Player") {
			Debug.Log ("COLLISION");
			PlayerScript mPlayer = (PlayerScript)col.gameObject.GetComponent (typeof(PlayerScript));
			Vector3 Moveto = new Vector3 (0, 0, 0);
			// Uses this frame's chair step so the CharacterController moves exactly as far as the
			// chair.
			Moveto.y += ChairGravitation * Time.deltaTime;            
			mPlayer.controller.Move (Moveto);
		}
		
	}
}
