/*
 * Moves a bat character by raw input taken relative to Ausrichter, with a limited number of
 * mid-air flaps that are refilled to 8 on Ground. While Mode is 1, each frame runs in order: it
 * pushes the bat off Wand surfaces, probes the ground to set OnGround, Flaps and air drag, then
 * moves, flaps, animates and plays steps from those values. JumpGravitation, InAirGravitation and
 * WaterGravitation shape its speed and vertical motion.
 */
using UnityEngine;

[System.Serializable]

public class ShadowMacbat : MonoBehaviour
{
	public Transform RealPlayer;
	public GameObject Batty;
	public GameObject BattyAnimation;
	public Transform Rotationhelper;
	public Transform BattyRotationHelper;
	public GameObject Ausrichter;
	public int PlayerQuestNumber;
	public int Mode  = 1;

	public AudioSource Batfeep1;
	public AudioSource Batfeep2;
	public AudioSource Batfeep3;

	public CharacterController controller;
	private Vector3 moveDirection  = Vector3.zero;
	private Vector3 forward  = Vector3.zero;
	private Vector3 right  = Vector3.zero;
	private float LastMovementY ;
	public int OnGround;
	public int OnWall;

	public float JumpGravitation;
	public int Flaps  = 8;
	public int WalkingMode;

	public float WaterGravitation;
	public float InAirGravitation;

	public AudioSource Step1;
	public AudioSource Step2;
	public AudioSource Flap;
	public float StepSoundWait;
	

	/// <summary>
	/// Main runs first so that controller is set before Update moves it.
	/// </summary>
	public void Start ()
	{
		Main();
		BattyAnimation.animation["Idle"].speed = 0.05f;
		BattyAnimation.animation["Jump"].speed = 0.65f;
		BattyAnimation.animation["Falling"].speed = 0.25f;
		BattyAnimation.animation["Walk"].speed = 0.55f;
		BattyAnimation.animation["WallWalk"].speed = 0.65f;
		BattyAnimation.animation["Schwanken"].speed = 0.05f;
	}
	
	public void Update ()
	{
		if( Mode == 1)
		{
			Checkforsteepwall();
			TurnShit();
			TutorialWalk();
		}
	}
	
	public void FixedUpdate ()
	{
	}
	
	public void Main() {
		controller = (CharacterController)gameObject.GetComponent(typeof(CharacterController));
	}
	
	/// <summary>
	/// Casts 0.7 units down. A Wand hit pushes the bat along the hit normal at one unit per second
	/// and sets OnWall.
	/// </summary>
	public virtual void Checkforsteepwall()
	{
		var hit  = new RaycastHit();
		var down = Vector3.down;
		if(Physics.Raycast(transform.position, down, out hit, 0.7f))
		{
			if ((hit.collider.tag == "Wand"))
			{
				controller.Move(hit.normal * Time.deltaTime);
				OnWall = 1;
			}
			else
			{
				OnWall = 0;
			}
		}
		else
		{
			OnWall = 0;
		}
	}
	
	/// <summary>
	/// A Ground hit refills Flaps to 8 and clears drag. Otherwise, outside water and once the jump
	/// boost is under 0.1, InAirGravitation is set to 0.6, which slows movement. Every branch faces
	/// RealPlayer about the vertical axis only.
	/// </summary>
	public virtual void TurnShit()
	{
		var Max  = 8;
		RaycastHit hit = new RaycastHit();
		var down = Vector3.down;
		if(Physics.Raycast(this.transform.position, down, out hit, 0.7f))
		{
			if ((hit.collider.tag == "Ground"))
			{
				this.transform.LookAt(RealPlayer);
				var rotation = transform.rotation;
				rotation.x = 0;
				transform.rotation = rotation;
				rotation = transform.rotation;
				rotation.z = 0;
				transform.rotation = rotation;
				OnGround = 1;
				Flaps = Max;
				InAirGravitation = 0;
			}
			else
			{
				this.transform.LookAt(RealPlayer);
				var rotation = transform.rotation;
				rotation.x = 0;
				transform.rotation = rotation;
				rotation = transform.rotation;
				rotation.z = 0;
				transform.rotation = rotation;
				OnGround = 0;
				if( ((WaterGravitation == 0)) && (!(JumpGravitation >= 0.1f)) )
				{
					InAirGravitation = 0.6f;
				}
			}
		}
		else
		{
			this.transform.LookAt(RealPlayer);
			var rotation = transform.rotation;
			rotation.x = 0;
			transform.rotation = rotation;
			rotation = transform.rotation;
			rotation.z = 0;
			transform.rotation = rotation;
			OnGround = 0;
			if( ((WaterGravitation == 0)) && (!(JumpGravitation >= 0.1f)) )
			{
				InAirGravitation = 0.6f;
			}
		}
	}
	
	public virtual void TutorialWalk()
	{
		this.forward = Ausrichter.transform.forward;
		this.right = Ausrichter.transform.right;
		var get  = Input.GetAxisRaw("Horizontal");
		var gavert  = Input.GetAxisRaw("Vertical");
		var vektor  = get * this.right + gavert * this.forward;
		// Turns toward the input by at most 10.471975 radians per second, while the large
		// magnitude limit lets its length change at once.
		this.moveDirection = Vector3.RotateTowards(this.moveDirection, vektor, 10.471975f * Time.deltaTime, 1000);
		// The speed factor is 2.5 on dry ground and 1.9 in the air with drag 0.6.
		var dir  = this.moveDirection * Time.deltaTime * (2.5f - this.WaterGravitation/2 - this.InAirGravitation);
		// A flap sets JumpGravitation to 6, giving 3 upward, and its 8-per-second decay reaches
		// level flight after 0.375 seconds.
		dir.y += (-3 + this.JumpGravitation) * Time.deltaTime;
		dir.y += (this.WaterGravitation/2) * Time.deltaTime;
		this.controller.Move( dir );
		if( vektor != Vector3.zero )
		{
			this.Rotationhelper.rotation = Quaternion.LookRotation(moveDirection);
			this.transform.rotation = Quaternion.Slerp( transform.rotation, Rotationhelper.rotation, 20 * Time.deltaTime);
		}
		//BAT
		if( (Input.GetButtonDown("Jump") && Flaps > 0) || (Input.GetButtonDown("Fire1") && Flaps > 0) || (Input.GetKeyDown(KeyCode.JoystickButton6) && Flaps > 0) )
		{
			// The last remaining flap also plays one of three feeps, since Random.Range(1,4)
			// returns 1 to 3.
			if( Flaps == 1 )
			{
				var Noise  = Random.Range(1,4);
				if( Noise == 1 )
				{
					Batfeep1.Play();
					Batfeep2.Stop();
					Batfeep3.Stop();
				}
				else if( Noise == 2 )
				{
					Batfeep1.Stop();
					Batfeep2.Play();
					Batfeep3.Stop();
				}
				else if( Noise == 3 )
				{
					Batfeep1.Stop();
					Batfeep2.Stop();
					Batfeep3.Play();
				}
			}
			Flap.Play();
			BattyAnimation.animation.Stop("Jump");
			BattyAnimation.animation.Play("Jump");
			JumpGravitation = 6f;
			InAirGravitation = 0;
			Flaps--;
		}
		if( !(JumpGravitation <= 0) )
		{
			JumpGravitation -= 8*Time.deltaTime;
		}
		float Ablauf = 0f;
		if( (OnGround == 1) && (!(JumpGravitation >= 0.1f)) )
		{
			if( get == 0 && gavert == 0 )
			{
				BattyAnimation.animation.CrossFade("Idle");
				this.StepSoundWait = 0;
			}
			else
			{
				var AbsH  = Mathf.Abs(get);
				var AbsV  = Mathf.Abs(gavert);
				// Full diagonal input sums to 2 and is clamped to 1, giving clip speed 0.5. With
				// WaterGravitation 3, the value is 2 / 3 / 2, about 0.33.
				Ablauf = AbsH + AbsV;
				if( WaterGravitation == 3f )
				{
					Ablauf = ((AbsH + AbsV)/WaterGravitation)/2;
				}
				if( !(Ablauf <= 1f) )
				{
					Ablauf = 1f;
				}
				BattyAnimation.animation["Walk"].speed = Ablauf/2;
				BattyAnimation.animation["WallWalk"].speed = Ablauf/2;
				CheckForWall();
				if( WalkingMode == 0 )
				{
					BattyAnimation.animation.CrossFade("Walk");
				}
				else if( WalkingMode == 1 )
				{
					BattyAnimation.animation.CrossFade("WallWalk");
				}
			}
		}
		else if( (OnWall == 1) || ((transform.position.y == LastMovementY) && (!(JumpGravitation >= 0.2f))) )
		{
			// Chosen when the bat is not grounded and settled, if it is on a Wand surface or its
			// height is unchanged since last frame with the jump boost under 0.2.
			BattyAnimation.animation.CrossFade("Schwanken");
		}
		else if( !BattyAnimation.animation.IsPlaying("Jump") )
		{
			BattyAnimation.animation.CrossFade("Falling");
		}
		//progress
		this.StepSoundWait+= (Ablauf*5.9f)*Time.deltaTime;
		if( !(StepSoundWait <= 1f) )
		{
			var RandomS  = Random.Range(1,3);
			if( RandomS  == 1 )
			{
				Step1.Play();
			}
			if( RandomS  == 2 )
			{
				Step2.Play();
			}
			StepSoundWait = 0;
		}
		this.LastMovementY = this.transform.position.y;
	}
	
	public virtual void CheckForWall()
	{
		// Mask 1024 selects layer 10 only; a hit within 0.5 units ahead selects WallWalk.
		var layerMask  = 1024;
		if (Physics.Raycast(transform.position, transform.forward, 0.5f, layerMask))
		{
			WalkingMode= 1;
		}
		else
		{
			WalkingMode = 0;
		}
	}
	
}
