using UnityEngine;

[System.Serializable]
public class CameraScript : MonoBehaviour {
	
	/// The target we are following
	public Transform target;
	public Transform PlayerCamHelper;
	
	private Vector3 WantedCamPosition;
	private float PlayerCamHelperZdistance;
	public float distance;
	public int distanceOffset;
	/// the height we want the camera to be above the target
	public float height;
	public float damping;
	/// Place the script on the camera itself, so that rotation is per frame, and not per physics update
	public bool smoothRotation;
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
	public int SavedMode;
	public float ShootWait;
	public GameObject FPSSpuckrohr;
	public GameObject Player;
	public Transform CurrentCamPoint;
	public Transform SavedCurrentCamPoint;
	public float Mode5Wait;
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
		PlayerRotatesCam();
		float h;
		h = (Input.GetAxisRaw("Horizontal"));
		float v;
		v = (Input.GetAxisRaw("Vertical"));
		if (this.Mode == 1) {
			this.transform.position = Vector3.Lerp(this.transform.position, this.CurrentCamPoint.position, ((Time.deltaTime * this.damping) / 2));
		} else if (this.Mode == 2) {
			// The wanted position is only used by PreventClipping to pick a close (1) or far (5)
			// distance. With 5 it lies 2.5 up and 4 back from the target.
			this.WantedCamPosition = this.target.TransformPoint(0f, (this.PlayerCamHelperZdistance / 2), -4f);
			PreventClipping();
			if ((this.CamRotationVariable > 0 || this.CamRotationVariable < 0)) {
				float f;
				f = (this.transform.position.x);
				float f0;
				f0 = (this.transform.position.y);
				Vector3 vector;
				vector = this.transform.position;
				Vector3 vector0;
				vector0 = new Vector3(f, f0, vector.z);
				Vector3 vector1;
				vector1 = (vector0 + (this.transform.right * this.CamRotationVariable));
				int num;
				// 8192 is bit 13, so casts ignore layer 13.
				num = 8192;
				int layerMask;
				layerMask = ~num;
				if (Physics.Linecast(this.transform.position, vector1, layerMask)) {
					// If a side move with Q/E would hit something, it is dropped and the distance
					// is reset.
					this.PlayerCamHelperZdistance = 5f;
				} else {
					this.transform.position = Vector3.Lerp(this.transform.position, vector1, ((Time.deltaTime * 4f)));
				}
			}
			
			// Holding Shift, C or joystick button 7 pulls the camera behind the target instead of
			// turning it to look.
			if ((Input.GetKey(KeyCode.JoystickButton7) || Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.C))) {
				Vector3 vector2;
				vector2 = this.target.TransformPoint(0f, (this.PlayerCamHelperZdistance / 2), -this.PlayerCamHelperZdistance);
				this.transform.position = Vector3.Lerp(this.transform.position, vector2, ((Time.deltaTime * 3f)));
			} else {
				Quaternion quaternion;
				quaternion = (Quaternion.LookRotation((this.target.position - this.transform.position), this.target.up));
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, quaternion, ((Time.deltaTime * 8f)));
				RaycastHit raycastHit;
				raycastHit = new RaycastHit();
				Vector3 vector3;
				vector3 = new Vector3();
				vector3 = this.transform.forward;
				int num0;
				num0 = 8192;
				int layerMask0;
				layerMask0 = ~num0;
				// If something other than the player is within 3 units in front, the camera slides
				// toward the target on all axes. Otherwise only the height changes.
				if (Physics.Raycast(this.transform.position, vector3, out raycastHit, 3f, layerMask0)) {
					if (raycastHit.collider.name != "Player") {
						float f1;
						f1 = (this.target.position.x);
						float f2;
						f2 = (this.target.position.y + (this.PlayerCamHelperZdistance / 6));
						Vector3 position;
						position = this.target.position;
						Vector3 vector4;
						vector4 = new Vector3(f1, f2, position.z);
						this.transform.position = Vector3.Lerp(this.transform.position, vector4, ((Time.deltaTime / 2f)));
					} else {
						float f3;
						f3 = (this.transform.position.x);
						float f4;
						f4 = (this.target.position.y + (this.PlayerCamHelperZdistance / 6));
						Vector3 vector5;
						vector5 = this.transform.position;
						Vector3 vector6;
						vector6 = new Vector3(f3, f4, vector5.z);
						this.transform.position = Vector3.Lerp(this.transform.position, vector6, ((Time.deltaTime / 2f)));
					}
				} else {
					float f5;
					f5 = (this.target.position.x);
					float f6;
					f6 = (this.target.position.y + (this.PlayerCamHelperZdistance / 6));
					Vector3 position0;
					position0 = this.target.position;
					Vector3 vector7;
					vector7 = new Vector3(f5, f6, position0.z);
					this.transform.position = Vector3.Lerp(this.transform.position, vector7, ((Time.deltaTime / 2f)));
				}
			}
		} else if (this.Mode == 3) {
			float f7;
			f7 = (this.CurrentCamPoint.position.x);
			float f8;
			f8 = (this.target.position.y + 2f);
			Vector3 position1;
			position1 = this.CurrentCamPoint.position;
			Vector3 vector8;
			vector8 = new Vector3(f7, f8, position1.z);
			this.transform.position = Vector3.Lerp(this.transform.position, vector8, ((Time.deltaTime * this.damping) / 1.5f));
		} else if (this.Mode == 4) {
			Vector3 vector9;
			vector9 = this.target.TransformPoint(0f, 0f, -1f);
			this.transform.position = Vector3.Lerp(this.transform.position, vector9, ((Time.deltaTime * this.damping) * 3));
		} else if (this.Mode == 5) {
			// Mode 5 is a timed fixed view. With Mode5Wait at 10 draining 4 per second, it lasts
			// 2.5 s, then restores the saved point and mode.
			this.transform.position = this.CurrentCamPoint.position;
			this.Mode5Wait -= (4f * Time.deltaTime);
			if (this.Mode5Wait < 0) {
				this.CurrentCamPoint = this.SavedCurrentCamPoint;
				this.transform.position = this.CurrentCamPoint.position;
				this.Player.active = true;
				this.Mode5Wait = 10f;
				this.Mode = this.SavedMode;
				CheckForCamSymbol();
			}
		} else if (this.Mode == 6) {
			float f9;
			f9 = (this.target.position.x + 1f);
			float f10;
			f10 = (this.target.position.y + 1.6f);
			Vector3 position2;
			position2 = this.target.position;
			Vector3 vector10;
			vector10 = new Vector3(f9, f10, position2.z - 6.5f);
			// A Lerp factor of 1 snaps straight to the offset with no smoothing.
			this.transform.position = Vector3.Lerp(this.transform.position, vector10, 1f);
		} else if (this.Mode == 8) {
			this.WantedCamPosition = this.target.TransformPoint(0f, (this.PlayerCamHelperZdistance / 6), -4f);
			PreventClipping();
			if ((Input.GetKey(KeyCode.JoystickButton7) || Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.C))) {
				Vector3 vector11;
				vector11 = this.target.TransformPoint(0f, (this.PlayerCamHelperZdistance / 6), -this.PlayerCamHelperZdistance);
				this.transform.position = Vector3.Lerp(this.transform.position, vector11, ((Time.deltaTime * 3f)));
			} else {
				Quaternion quaternion0;
				quaternion0 = (Quaternion.LookRotation((this.target.position - this.transform.position), this.target.up));
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, quaternion0, ((Time.deltaTime * 6f)));
				RaycastHit raycastHit0;
				raycastHit0 = new RaycastHit();
				Vector3 vector12;
				vector12 = new Vector3();
				vector12 = this.transform.forward;
				int num1;
				num1 = 8192;
				int layerMask1;
				layerMask1 = ~num1;
				// In modes 8 and 9 the camera does nothing when the player blocks the 2-unit ray;
				// it moves only when another object or nothing is hit.
				if (Physics.Raycast(this.transform.position, vector12, out raycastHit0, 2f, layerMask1)) {
					if (raycastHit0.collider.name != "Player") {
						float f11;
						f11 = (this.target.position.x);
						float f12;
						f12 = (this.target.position.y + (this.PlayerCamHelperZdistance / 10));
						Vector3 position3;
						position3 = this.target.position;
						Vector3 vector13;
						vector13 = new Vector3(f11, f12, position3.z);
						this.transform.position = Vector3.Lerp(this.transform.position, vector13, Time.deltaTime);
					}
				} else {
					float f13;
					f13 = (this.target.position.x);
					float f14;
					f14 = (this.target.position.y + (this.PlayerCamHelperZdistance / 10));
					Vector3 position4;
					position4 = this.target.position;
					Vector3 vector14;
					vector14 = new Vector3(f13, f14, position4.z);
					this.transform.position = Vector3.Lerp(this.transform.position, vector14, Time.deltaTime);
				}
				
				if ((this.CamRotationVariable > 0 || this.CamRotationVariable < 0)) {
					this.transform.position = (this.transform.position + ((this.transform.right * this.CamRotationVariable) * Time.deltaTime));
				}
			}
		} else if (this.Mode == 9) {
			this.WantedCamPosition = this.target.TransformPoint(0f, (this.PlayerCamHelperZdistance / 6), -4f);
			PreventClipping();
			if ((Input.GetKey(KeyCode.JoystickButton7) || Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.C))) {
				Vector3 vector15;
				vector15 = this.target.TransformPoint(0f, (this.PlayerCamHelperZdistance / 6), -this.PlayerCamHelperZdistance);
				this.transform.position = Vector3.Lerp(this.transform.position, vector15, ((Time.deltaTime * 3f)));
			} else {
				Quaternion quaternion1;
				quaternion1 = (Quaternion.LookRotation((this.target.position - this.transform.position), this.target.up));
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, quaternion1, ((Time.deltaTime * 6f)));
				RaycastHit raycastHit1;
				raycastHit1 = new RaycastHit();
				Vector3 vector16;
				vector16 = new Vector3();
				vector16 = this.transform.forward;
				int num2;
				num2 = 8192;
				int layerMask2;
				layerMask2 = ~num2;
				if (Physics.Raycast(this.transform.position, vector16, out raycastHit1, 2f, layerMask2)) {
					if (raycastHit1.collider.name != "Player") {
						float f15;
						f15 = (this.target.position.x);
						float f16;
						f16 = (this.target.position.y + (this.PlayerCamHelperZdistance / 10));
						Vector3 position5;
						position5 = this.target.position;
						Vector3 vector17;
						vector17 = new Vector3(f15, f16, position5.z);
						// The factor 50·deltaTime goes above 1 at frame rates under 50, and Lerp
						// clamps that to a snap.
						this.transform.position = Vector3.Lerp(this.transform.position, vector17, ((Time.deltaTime * 50f)));
					}
				} else {
					float f17;
					f17 = (this.target.position.x);
					float f18;
					f18 = (this.target.position.y + (this.PlayerCamHelperZdistance / 10));
					Vector3 position6;
					position6 = this.target.position;
					Vector3 vector18;
					vector18 = new Vector3(f17, f18, position6.z);
					this.transform.position = Vector3.Lerp(this.transform.position, vector18, Time.deltaTime);
				}
				
				if ((this.CamRotationVariable > 0 || this.CamRotationVariable < 0)) {
					this.transform.position = (this.transform.position + ((this.transform.right * this.CamRotationVariable) * Time.deltaTime));
				}
			}
		}
		
		if (this.Mode == 5) {
			this.transform.rotation = this.CurrentCamPoint.rotation;
		} else if (this.Mode == 4) {
			// In mode 4, with ShootWait at 10 draining 6 per second, first-person begins after
			// about 1.7 s and the player object is hidden.
			this.ShootWait -= (6f * Time.deltaTime);
			if (this.ShootWait < 0) {
				this.FPSSpuckrohr.active = true;
				this.Player.active = false;
				Transform transform;
				transform = this.transform;
				// transform is the camera's own Transform, so the Rotate is applied at once. The
				// Slerp that follows compares the rotation with itself and does nothing more.
				transform.Rotate(0f, (h / 0.5f), 0f);
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, transform.rotation, (Time.deltaTime * this.rotationDamping));
			} else {
				Quaternion quaternion2;
				quaternion2 = (Quaternion.LookRotation((this.target.position - this.transform.position), this.target.up));
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, quaternion2, (Time.deltaTime * this.rotationDamping));
			}
		} else if (!((this.Mode == 7 || this.Mode == 6))) {
			// change the rotation of the camera over the period of 'rotationDamping'
			if ((this.smoothRotation && this.Mode != 9)) {
				Quaternion quaternion3;
				quaternion3 = (Quaternion.LookRotation((this.target.position - this.transform.position), this.target.up));
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, quaternion3, (Time.deltaTime * this.rotationDamping));
			} else {
				this.transform.LookAt(this.target, this.target.up);
			}
		}
	}
	
	public virtual void PreventClipping() {
		RaycastHit raycastHit;
		raycastHit = new RaycastHit();
		RaycastHit raycastHit0;
		raycastHit0 = raycastHit;
		int num;
		num = 8192;
		int layerMask;
		layerMask = ~num;
		// Anything between the target and the wanted spot pulls the camera distance in to 1.
		// Otherwise it is 5.
		if (Physics.Linecast(this.target.position, this.WantedCamPosition, layerMask)) {
			this.PlayerCamHelperZdistance = 1f;
		} else {
			this.PlayerCamHelperZdistance = 5f;
		}
		
		Debug.DrawLine(this.target.position, this.WantedCamPosition, Color.red);
	}
	
	public virtual void CheckForCamSymbol() {
		// Outside the free modes the camera symbol and frame are hidden and the no-focus object is
		// shown.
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
		// E takes priority over Q when both are held.
		if (Input.GetKey(KeyCode.E)) {
			this.CamRotationVariable = 1f;
		} else if (Input.GetKey(KeyCode.Q)) {
			this.CamRotationVariable = -1f;
		} else {
			this.CamRotationVariable = 0;
		}
	}
}
