/*
 * A trigger that, when an object tagged Player enters it, plays BumpSound and raises that object's
 * SonicPlayer bounce flag.
 */
using UnityEngine;

[System.Serializable]
public class BumperScript : MonoBehaviour {
	public AudioSource BumpSound;
	
	public BumperScript() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
	}
	
	public virtual void OnTriggerEnter(Collider col) {
		if (col.tag == "Player") {
			this.BumpSound.Play();
			SonicPlayer sonicPlayer = (SonicPlayer) col.gameObject.GetComponent(typeof(SonicPlayer));
			// SonicPlayer.Update sees the flag on its next frame, calls Bouncer and clears it back
			// to 0.
			sonicPlayer.Bouncing = 1;
		}
	}
}
