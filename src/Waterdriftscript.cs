/*
 * Bobs the object up and down: BalloonGravitation swings between -0.5 and 0.5 at 0.5 per second,
 * and each frame the object moves down by a quarter of that value per second, sinking while it is
 * positive and rising while negative.
 */
using UnityEngine;

[System.Serializable]
public class Waterdriftscript : MonoBehaviour {
	
	private float BalloonGravitation;
	
	/// <summary>
	/// 1 while BalloonGravitation is being lowered, 0 while it is being raised.
	/// </summary>
	private int BalloonGravitationDir;
	
	public Waterdriftscript() {
		this.BalloonGravitation = 0.5f;
		this.BalloonGravitationDir = 1;
	}
	
	public virtual void Update() {
		if (this.BalloonGravitationDir == 1) {
			this.BalloonGravitation -= (0.5f * Time.deltaTime);
		}
		
		if (this.BalloonGravitationDir == 0) {
			this.BalloonGravitation += (0.5f * Time.deltaTime);
		}
		
		if (this.BalloonGravitation < -0.5f) {
			this.BalloonGravitationDir = 0;
		}
		
		if (this.BalloonGravitation > 0.5f) {
			this.BalloonGravitationDir = 1;
		}
		
		Vector3 position = this.transform.position;
		position.y = this.transform.position.y - ((this.BalloonGravitation / 4) * Time.deltaTime);
		this.transform.position = position;
	}
}
