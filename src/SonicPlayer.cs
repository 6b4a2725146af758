/*
 * Drives the player along the x axis with a rigidbody. Update checks the ground, then runs input
 * control in Mode 0 or FlugRohr flight toward FlugGoal in any other Mode, applies a pending
 * bounce, clamps Speed to ±15 and spins SonicModel in step with Speed. FixedUpdate turns Speed and
 * JumpPower into velocity only in Mode 0; during flight FlugRohr moves the transform directly.
 */
using UnityEngine;

[System.Serializable]
public class SonicPlayer : MonoBehaviour {
	
	public int OnGround;
	public float Speed;
	/// <summary>
	/// Starts at -1; a jump sets it to 4 and a bounce to 12, and FixedUpdate lowers it by 20 per
	/// second until it reaches -5 or slightly below.
	/// </summary>
	public float JumpPower;
	
	public Transform SonicModel;
	public Transform FlugGoal;
	
	/// Mode 0 = NormaleControl
	/// Mode 1 = Flug zum Check-Point
	public int Mode;
	/// <summary>
	/// Set to 1 by a bumper; Update consumes it once.
	/// </summary>
	public int Bouncing;
	
	public SonicPlayer() {
		this.JumpPower = -1f;
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		CheckGround();
		if (this.Mode == 0) {
			Control();
		} else {
			FlugRohr();
		}
		
		if (this.Bouncing == 1) {
			Bouncer();
			this.Bouncing = 0;
		}
		
		// Clamped after every change made this frame, so FixedUpdate never sees more than 15
		// either way.
		if (this.Speed > 15f) {
			this.Speed = 15f;
		} else if (this.Speed < -15f) {
			this.Speed = -15f;
		}
		
		// Rolls the model 2 degrees per frame per unit of Speed, 30 degrees per frame at full
		// speed.
		this.SonicModel.Rotate(this.Speed * 2, 0f, 0f);
	}
	
	public virtual void Control() {
		float h = Input.GetAxisRaw("Horizontal");
		if (h > 0.1f) {
			this.Speed += (8f * Time.deltaTime);
		} else if (h < -0.1f) {
			this.Speed -= (8f * Time.deltaTime);
		}
		
		if (Input.GetButton("Jump")) {
			if (this.OnGround == 1) {
				this.OnGround = 0;
				this.JumpPower = 4f;
			}
		}
	}
	
	public virtual void FlugRohr() {
		// Each axis steps 20 units per second toward the goal on its own; an axis already equal to
		// the goal is left alone, otherwise a full step is taken, which may pass the goal and step
		// back next frame.
		float speed = 20f * Time.deltaTime;
		// Zeroing velocity keeps physics from adding motion while the transform is moved by hand.
		this.transform.rigidbody.velocity = new Vector3(0f, 0f, 0f);
		if (this.FlugGoal.position.y > this.transform.position.y) {
			Vector3 position = this.transform.position;
			position.y = this.transform.position.y + speed;
			this.transform.position = position;
		}
		
		if (this.FlugGoal.position.y < this.transform.position.y) {
			Vector3 position = this.transform.position;
			position.y = this.transform.position.y - speed;
			this.transform.position = position;
		}
		
		if (this.FlugGoal.position.x < this.transform.position.x) {
			Vector3 position = this.transform.position;
			position.x = this.transform.position.x - speed;
			this.transform.position = position;
		}
		
		if (this.FlugGoal.position.x > this.transform.position.x) {
			Vector3 position = this.transform.position;
			position.x = this.transform.position.x + speed;
			this.transform.position = position;
		}
		
		if (this.FlugGoal.position.z < this.transform.position.z) {
			Vector3 position = this.transform.position;
			position.z = this.transform.position.z - speed;
			this.transform.position = position;
		}
		
		if (this.FlugGoal.position.z > this.transform.position.z) {
			Vector3 position = this.transform.position;
			position.z = this.transform.position.z + speed;
			this.transform.position = position;
		}
	}
	
	public virtual void CheckGround() {
		RaycastHit hit = new RaycastHit();
		Vector3 down = Vector3.down;
		// Ground means any collider within 0.4 units straight below; Obstacle tags lower Speed by
		// 4 per second and Ground tags raise it by 4 per second.
		if (Physics.Raycast(this.transform.position, down, out hit, 0.4f)) {
			this.OnGround = 1;
			if (hit.collider.tag == "Obstacle") {
				this.Speed -= (4f * Time.deltaTime);
			} else if (hit.collider.tag == "Ground") {
				this.Speed += (4f * Time.deltaTime);
			}
		} else {
			this.OnGround = 0;
		}
	}
	
	public virtual void FixedUpdate() {
		if (this.Mode == 0) {
			this.transform.rigidbody.velocity = (Vector3.right * this.Speed);
			// Velocity is rebuilt from Speed each step, so on the ground the vertical part is zero
			// and JumpPower only counts while airborne.
			if (this.OnGround == 0) {
				this.rigidbody.velocity += (Vector3.up * (this.JumpPower * 1.2f));
			}
			
			if (this.JumpPower > -5f) {
				this.JumpPower -= (20f * Time.deltaTime);
			}
		}
	}
	
	public virtual void Bouncer() {
		// Launches the player with three times a normal jump (12 against 4) and sets Speed to 10.
		this.JumpPower = 12f;
		this.OnGround = 0;
		this.Speed = 10f;
	}
}
