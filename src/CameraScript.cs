/*
 * Moves and turns the camera every frame according to Mode, following target with a different
 * placement for each mode. Update first reads Q/E into CamRotationVariable, then runs a position
 * step picked by Mode, then a separate rotation step also picked by Mode. Modes 2, 8 and 9 call
 * PreventClipping, which shortens PlayerCamHelperZdistance when the view from target is blocked,
 * pulling their offsets in. Mode 5 is timed: it holds the camera at CurrentCamPoint, then restores
 * SavedCurrentCamPoint and SavedMode and refreshes the on-screen symbols through
 * CheckForCamSymbol. Mode 4 counts down ShootWait and then hands control to FPSSpuckrohr.
 */
using UnityEngine;

[System.Serializable]
public class CameraScript : MonoBehaviour {
	
	/// The target we are following
	public Transform target;
	public Transform PlayerCamHelper;
	
	/// <summary>
	/// Spot behind target that modes 2, 8 and 9 aim for; written in Update just before
	/// PreventClipping tests the line to it.
	/// </summary>
	private Vector3 WantedCamPosition;
	/// <summary>
	/// Offset scale for modes 2, 8 and 9: 5 when the view is clear, 1 when blocked; divided by 2, 6
	/// or 10 to give the height above target.
	/// </summary>
	private float PlayerCamHelperZdistance;
	public float distance;
	public int distanceOffset;
	/// the height we want the camera to be above the target
	public float height;
	/// <summary>
	/// Lerp rate for modes 1, 3 and 4, each using Time.deltaTime * damping with its own divisor or
	/// multiplier.
	/// </summary>
	public float damping;
	/// Place the script on the camera itself, so that rotation is per frame, and not per physics update
	public bool smoothRotation;
	/// <summary>
	/// Slerp rate for the rotation step; 10 at 60 fps turns about a sixth of the remaining angle
	/// per frame.
	/// </summary>
	public float rotationDamping;
	public GUITexture NoCamSymbol;
	public GameObject FrameObject;
	public GameObject NoFocusObject;
	
	/// Buechlein = 8
	/// Rohrchen = 7
	/// Rohrchens = 6
	/// Examview = 5
	/// Ring = 4
	/// Normal = 3
	/// FreeCam = 2
	/// Normal_2 = 1
	public int Mode;
	/// <summary>
	/// Mode restored when the Mode 5 countdown ends.
	/// </summary>
	public int SavedMode;
	/// <summary>
	/// Mode 4 countdown, lowered by 6 per second, so from 10 it runs out after about 1.7 seconds.
	/// </summary>
	public float ShootWait;
	public GameObject FPSSpuckrohr;
	public GameObject Player;
	public Transform CurrentCamPoint;
	public Transform SavedCurrentCamPoint;
	/// <summary>
	/// Mode 5 countdown, lowered by 4 per second, so from 10 mode 5 lasts about 2.5 seconds before
	/// the value is reset to 10.
	/// </summary>
	public float Mode5Wait;
	/// <summary>
	/// +1 while E is held, -1 while Q is held, 0 otherwise.
	/// </summary>
	public float CamRotationVariable;
	
	private RaycastHit TestHit;
	
	public CameraScript() {
		this.PlayerCamHelperZdistance = 5f;
		this.distance = 3f;
		this.height = 3f;
		this.damping = 5f;
		this.smoothRotation = true;
		this.rotationDamping = 10f;
		this.Mode = 1;
		this.SavedMode = 1;
		this.ShootWait = 10f;
		this.Mode5Wait = 10f;
	}
	
	public virtual void Update() {
		// Runs first so the mode branches below see this frame's Q/E state.
		PlayerRotatesCam();
		// Only the mode 4 rotation uses h, once ShootWait has run out.
		float h = Input.GetAxisRaw("Horizontal");
		if (this.Mode == 1) {
			// Mode 1: glide toward CurrentCamPoint at half the damping rate; damping 5 at 60 fps
			// closes about 4% of the gap per frame.
			this.transform.position = Vector3.Lerp(this.transform.position, this.CurrentCamPoint.position, ((Time.deltaTime * this.damping) / 2));
		} else if (this.Mode == 2) {
			// Mode 2: 4 units behind target and half the helper distance above it, in target's
			// local space.
			this.WantedCamPosition = this.target.TransformPoint(0f, (this.PlayerCamHelperZdistance / 2), -4f);
			PreventClipping();
			// Sidestep with Q/E toward a point one unit to the camera's side; if a linecast to it
			// is blocked the camera stays and the helper distance is reset to 5.
			if ((this.CamRotationVariable > 0 || this.CamRotationVariable < 0)) {
				Vector3 sidePosition = this.transform.position + (this.transform.right * this.CamRotationVariable);
				int layerMask = ~8192;
				if (Physics.Linecast(this.transform.position, sidePosition, layerMask)) {
					this.PlayerCamHelperZdistance = 5f;
				} else {
					this.transform.position = Vector3.Lerp(this.transform.position, sidePosition, ((Time.deltaTime * 4f)));
				}
			}
			
			// Joystick button 7, Left Shift or C pulls the camera back to the helper distance
			// behind target, e.g. 5 back and 2.5 up when the view is clear.
			if ((Input.GetKey(KeyCode.JoystickButton7) || Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.C))) {
				Vector3 position = this.target.TransformPoint(0f, (this.PlayerCamHelperZdistance / 2), -this.PlayerCamHelperZdistance);
				this.transform.position = Vector3.Lerp(this.transform.position, position, ((Time.deltaTime * 3f)));
			} else {
				// Otherwise turn toward target and drift in; a 3-unit ray forward decides which
				// point to drift to.
				Quaternion rotation = Quaternion.LookRotation((this.target.position - this.transform.position), this.target.up);
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, ((Time.deltaTime * 8f)));
				RaycastHit hit;
				int layerMask = ~8192;
				if (Physics.Raycast(this.transform.position, this.transform.forward, out hit, 3f, layerMask)) {
					// Something other than an object named Player is ahead: slide toward a point
					// above target, at helper distance / 6.
					if (hit.collider.name != "Player") {
						Vector3 position = new Vector3(this.target.position.x, this.target.position.y + (this.PlayerCamHelperZdistance / 6), this.target.position.z);
						this.transform.position = Vector3.Lerp(this.transform.position, position, ((Time.deltaTime / 2f)));
					} else {
						// The ray hits Player: keep the camera's own x and z and adjust only its
						// height.
						Vector3 position = new Vector3(this.transform.position.x, this.target.position.y + (this.PlayerCamHelperZdistance / 6), this.transform.position.z);
						this.transform.position = Vector3.Lerp(this.transform.position, position, ((Time.deltaTime / 2f)));
					}
				} else {
					Vector3 position = new Vector3(this.target.position.x, this.target.position.y + (this.PlayerCamHelperZdistance / 6), this.target.position.z);
					this.transform.position = Vector3.Lerp(this.transform.position, position, ((Time.deltaTime / 2f)));
				}
			}
		} else if (this.Mode == 3) {
			// Mode 3: x and z from CurrentCamPoint, height fixed at 2 units above target.
			Vector3 position = new Vector3(this.CurrentCamPoint.position.x, this.target.position.y + 2f, this.CurrentCamPoint.position.z);
			this.transform.position = Vector3.Lerp(this.transform.position, position, ((Time.deltaTime * this.damping) / 1.5f));
		} else if (this.Mode == 4) {
			// Mode 4: close in to one unit behind target at three times the damping rate; Lerp
			// clamps t to 1, so below 15 fps with damping 5 it snaps there.
			Vector3 position = this.target.TransformPoint(0f, 0f, -1f);
			this.transform.position = Vector3.Lerp(this.transform.position, position, ((Time.deltaTime * this.damping) * 3));
		} else if (this.Mode == 5) {
			// Mode 5: pin to CurrentCamPoint; its rotation is copied in the rotation step below.
			this.transform.position = this.CurrentCamPoint.position;
			this.Mode5Wait -= (4f * Time.deltaTime);
			// When the countdown passes zero, return to the saved point and mode, show Player
			// again and reset the timer for the next use.
			if (this.Mode5Wait < 0) {
				this.CurrentCamPoint = this.SavedCurrentCamPoint;
				this.transform.position = this.CurrentCamPoint.position;
				this.Player.active = true;
				this.Mode5Wait = 10f;
				this.Mode = this.SavedMode;
				CheckForCamSymbol();
			}
		} else if (this.Mode == 6) {
			// Mode 6: fixed offset from target with t = 1, so the camera snaps to it every frame.
			Vector3 position = new Vector3(this.target.position.x + 1f, this.target.position.y + 1.6f, this.target.position.z - 6.5f);
			this.transform.position = Vector3.Lerp(this.transform.position, position, 1f);
		} else if (this.Mode == 8) {
			// Mode 8: like mode 2 but lower (helper distance / 6), with a 2-unit ray and a
			// sidestep that is not line-checked.
			this.WantedCamPosition = this.target.TransformPoint(0f, (this.PlayerCamHelperZdistance / 6), -4f);
			PreventClipping();
			if ((Input.GetKey(KeyCode.JoystickButton7) || Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.C))) {
				Vector3 position = this.target.TransformPoint(0f, (this.PlayerCamHelperZdistance / 6), -this.PlayerCamHelperZdistance);
				this.transform.position = Vector3.Lerp(this.transform.position, position, ((Time.deltaTime * 3f)));
			} else {
				Quaternion rotation = Quaternion.LookRotation((this.target.position - this.transform.position), this.target.up);
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, ((Time.deltaTime * 6f)));
				RaycastHit hit;
				int layerMask = ~8192;
				if (Physics.Raycast(this.transform.position, this.transform.forward, out hit, 2f, layerMask)) {
					// When the ray hits Player, the position is left as it is in this branch.
					if (hit.collider.name != "Player") {
						Vector3 position = new Vector3(this.target.position.x, this.target.position.y + (this.PlayerCamHelperZdistance / 10), this.target.position.z);
						this.transform.position = Vector3.Lerp(this.transform.position, position, Time.deltaTime);
					}
				} else {
					Vector3 position = new Vector3(this.target.position.x, this.target.position.y + (this.PlayerCamHelperZdistance / 10), this.target.position.z);
					this.transform.position = Vector3.Lerp(this.transform.position, position, Time.deltaTime);
				}
				
				// Sidestep at one unit per second along the camera's right axis.
				if ((this.CamRotationVariable > 0 || this.CamRotationVariable < 0)) {
					this.transform.position = (this.transform.position + ((this.transform.right * this.CamRotationVariable) * Time.deltaTime));
				}
			}
		} else if (this.Mode == 9) {
			// Mode 9 matches mode 8 except that an obstacle ahead pulls the camera in at rate 50,
			// a jump whenever deltaTime exceeds 0.02, and the LookAt in the rotation step sets its
			// final rotation.
			this.WantedCamPosition = this.target.TransformPoint(0f, (this.PlayerCamHelperZdistance / 6), -4f);
			PreventClipping();
			if ((Input.GetKey(KeyCode.JoystickButton7) || Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.C))) {
				Vector3 position = this.target.TransformPoint(0f, (this.PlayerCamHelperZdistance / 6), -this.PlayerCamHelperZdistance);
				this.transform.position = Vector3.Lerp(this.transform.position, position, ((Time.deltaTime * 3f)));
			} else {
				Quaternion rotation = Quaternion.LookRotation((this.target.position - this.transform.position), this.target.up);
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, ((Time.deltaTime * 6f)));
				RaycastHit hit;
				int layerMask = ~8192;
				if (Physics.Raycast(this.transform.position, this.transform.forward, out hit, 2f, layerMask)) {
					if (hit.collider.name != "Player") {
						Vector3 position = new Vector3(this.target.position.x, this.target.position.y + (this.PlayerCamHelperZdistance / 10), this.target.position.z);
						this.transform.position = Vector3.Lerp(this.transform.position, position, ((Time.deltaTime * 50f)));
					}
				} else {
					Vector3 position = new Vector3(this.target.position.x, this.target.position.y + (this.PlayerCamHelperZdistance / 10), this.target.position.z);
					this.transform.position = Vector3.Lerp(this.transform.position, position, Time.deltaTime);
				}
				
				if ((this.CamRotationVariable > 0 || this.CamRotationVariable < 0)) {
					this.transform.position = (this.transform.position + ((this.transform.right * this.CamRotationVariable) * Time.deltaTime));
				}
			}
		}
		
		if (this.Mode == 5) {
			// Rotation step, run after the position step; mode 5 copies CurrentCamPoint's
			// rotation.
			this.transform.rotation = this.CurrentCamPoint.rotation;
		} else if (this.Mode == 4) {
			// Mode 4: once ShootWait runs out, switch to FPSSpuckrohr, hide Player and steer with
			// the horizontal axis, h of 1 turning 2 degrees per frame.
			this.ShootWait -= (6f * Time.deltaTime);
			if (this.ShootWait < 0) {
				this.FPSSpuckrohr.active = true;
				this.Player.active = false;
				// The Rotate turns the camera at once, so the Slerp that follows compares the
				// rotation with itself and does nothing more.
				this.transform.Rotate(0f, (h / 0.5f), 0f);
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, this.transform.rotation, (Time.deltaTime * this.rotationDamping));
			} else {
				// Until then keep facing target.
				Quaternion rotation = Quaternion.LookRotation((this.target.position - this.transform.position), this.target.up);
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, (Time.deltaTime * this.rotationDamping));
			}
		} else if (!((this.Mode == 7 || this.Mode == 6))) {
			// change the rotation of the camera over the period of 'rotationDamping'
			if ((this.smoothRotation && this.Mode != 9)) {
				// Modes 1, 2, 3, 8 and any value not handled above ease toward facing target;
				// modes 6 and 7 skip the rotation step entirely.
				Quaternion rotation = Quaternion.LookRotation((this.target.position - this.transform.position), this.target.up);
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, (Time.deltaTime * this.rotationDamping));
			} else {
				// Reached for mode 9 or when smoothRotation is off: face target at once.
				this.transform.LookAt(this.target, this.target.up);
			}
		}
	}
	
	public virtual void PreventClipping() {
		int layerMask = ~8192;
		// A blocked line from target to WantedCamPosition drops the helper distance to 1,
		// shrinking both the pull-back and the height of modes 2, 8 and 9; a clear line sets it
		// back to 5.
		if (Physics.Linecast(this.target.position, this.WantedCamPosition, layerMask)) {
			this.PlayerCamHelperZdistance = 1f;
		} else {
			this.PlayerCamHelperZdistance = 5f;
		}
		
		// Draws the tested line in the Scene view while debugging.
		Debug.DrawLine(this.target.position, this.WantedCamPosition, Color.red);
	}
	
	public virtual void CheckForCamSymbol() {
		// Modes 2, 8 and 9 show NoCamSymbol and FrameObject and hide NoFocusObject; every other
		// mode does the reverse.
		if (!((this.Mode == 2 || this.Mode == 8 || this.Mode == 9))) {
			this.NoCamSymbol.active = false;
			this.FrameObject.active = false;
			this.NoFocusObject.active = true;
		} else {
			this.NoCamSymbol.active = true;
			this.FrameObject.active = true;
			this.NoFocusObject.active = false;
		}
	}
	
	public virtual void PlayerRotatesCam() {
		// E wins when E and Q are both held.
		if (Input.GetKey(KeyCode.E)) {
			this.CamRotationVariable = 1f;
		} else if (Input.GetKey(KeyCode.Q)) {
			this.CamRotationVariable = -1f;
		} else {
			this.CamRotationVariable = 0;
		}
	}
}
