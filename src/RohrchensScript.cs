/*
 * A trigger that sends an object tagged Player into or out of pipe flight, playing RohrSound and
 * setting its Speed to 15.
 */
using UnityEngine;

[System.Serializable]
public class RohrchensScript : MonoBehaviour {
	public AudioSource RohrSound;
	
	public int Glied;
	public Transform NextGoal;
	
	public RohrchensScript() {
	}
	
	public virtual void OnTriggerEnter(Collider col) {
		if (col.tag == "Player") {
			this.RohrSound.Play();
			SonicPlayer sonicPlayer = (SonicPlayer) col.gameObject.GetComponent(typeof(SonicPlayer));
			sonicPlayer.JumpPower = -1f;
			sonicPlayer.Speed = 15f;
			// Glied 0 starts flight toward NextGoal (Mode 1); Glied 1 returns to normal control
			// with JumpPower -5; other values change only sound, speed and JumpPower.
			if (this.Glied == 0) {
				sonicPlayer.Mode = 1;
				sonicPlayer.FlugGoal = this.NextGoal;
			} else if (this.Glied == 1) {
				sonicPlayer.Mode = 0;
				sonicPlayer.JumpPower = -5f;
			}
		}
	}
}
