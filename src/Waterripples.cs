using UnityEngine;

[System.Serializable]
public class Waterripples : MonoBehaviour {
	public Transform Player;
	public GameObject TaucherBrille;
	public GameObject WaterRipple;
	public GameObject Waterbubbles;
	
	public int KirboshiLevel;
	
	public Waterripples() {
	}
	
	public virtual void Update() {
		// The component is looked up anew every frame.
		PlayerScript playerScript = (PlayerScript) this.Player.GetComponent(typeof(PlayerScript));
		if (this.KirboshiLevel == 0) {
			if (this.Player.position.y < (this.transform.position.y + 1.2f)) {
				playerScript.WaterGravitation = 3f;
				playerScript.InAirGravitation = 0;
				playerScript.Flaps = 7;
				this.TaucherBrille.active = true;
			} else {
				playerScript.WaterGravitation = 0;
				this.TaucherBrille.active = false;
			}
		} else {
			if (this.KirboshiLevel == 1) {
				if (this.Player.position.y < this.transform.position.y) {
					playerScript.WaterGravitation = 3f;
					playerScript.InAirGravitation = 0;
					playerScript.Flaps = 7;
					this.TaucherBrille.active = true;
				} else {
					playerScript.WaterGravitation = 0;
					this.TaucherBrille.active = false;
				}
			} else {
				if (this.KirboshiLevel == 2) {
					if (this.Player.position.y < (this.transform.position.y - 0.3f)) {
						playerScript.WaterGravitation = 3f;
						playerScript.InAirGravitation = 0;
						playerScript.Flaps = 7;
						this.TaucherBrille.active = true;
					} else {
						playerScript.WaterGravitation = 0;
						this.TaucherBrille.active = false;
					}
					
					// Bubbles turn on only from exactly 0 and off only from exactly 2, the two
					// values written here; any other starting value leaves them unchanged.
					if (this.Waterbubbles.particleEmitter.minEmission == 0) {
						if (this.Player.position.y < (this.transform.position.y - 1.3f)) {
							this.Waterbubbles.particleEmitter.minEmission = 2f;
							this.Waterbubbles.particleEmitter.maxEmission = 2f;
							// Returning ends this frame's work right after switching on, so the
							// off check waits until the next frame.
							return;
						}
					}
					
					if (this.Waterbubbles.particleEmitter.minEmission == 2f) {
						if (this.Player.position.y > (this.transform.position.y - 1.3f)) {
							this.Waterbubbles.particleEmitter.minEmission = 0f;
							this.Waterbubbles.particleEmitter.maxEmission = 0f;
						}
					}
				}
			}
		}
	}
	
	public virtual void OnTriggerEnter(Collider col) {
		if (col.tag == "Player") {
			if (this.KirboshiLevel == 0) {
				// Level 0 puts the ripple on its 1.2 surface line, levels 1 and 2 put it 0.1 above
				// and 0.7 below this object, and other levels spawn none; parenting makes ripples
				// move with this object.
				GameObject ripple = (GameObject) Object.Instantiate(this.WaterRipple, new Vector3(col.transform.position.x, (this.transform.position.y + 1.2f), col.transform.position.z), this.WaterRipple.transform.rotation);
				ripple.transform.parent = this.transform;
			} else if (this.KirboshiLevel == 1) {
				GameObject ripple = (GameObject) Object.Instantiate(this.WaterRipple, new Vector3(col.transform.position.x, (this.transform.position.y + 0.1f), col.transform.position.z), this.WaterRipple.transform.rotation);
				ripple.transform.parent = this.transform;
			} else if (this.KirboshiLevel == 2) {
				GameObject ripple = (GameObject) Object.Instantiate(this.WaterRipple, new Vector3(col.transform.position.x, (this.transform.position.y - 0.7f), col.transform.position.z), this.WaterRipple.transform.rotation);
				ripple.transform.parent = this.transform;
			}
		}
	}
}
