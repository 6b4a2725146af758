/*
 * Moves one kart every frame. Until StartMode leaves 0 it only glides toward MyStartPosition.
 * After that, Mode 0 steers from player input or toward waypoints, depending on NPC. Mode 1 spins
 * the kart out until Speed runs down. Shield and boost effects time out, and off-road ground
 * brakes the kart. OnTriggerEnter moves CPU karts along the waypoints, starts a spin-out on
 * another kart's shield, and steps MyCheckpoint so that a lap counts only after six checkpoints in
 * order.
 */
using UnityEngine;

[System.Serializable]
public class KartDriver : MonoBehaviour
{
	/// <summary>
	/// 0 reads keyboard input and any other value drives by waypoints, yet OnTriggerEnter advances
	/// waypoints only when it is 1.
	/// </summary>
	public int NPC;
	public int Mode;
	/// <summary>
	/// Startscript sets this to 1 when the countdown ends; until then Update only runs
	/// DrivetoStart.
	/// </summary>
	public int StartMode;
	
	public Transform MyStartPosition;
	
	public int MyLap=1;
	/// <summary>
	/// Checkpoints passed this lap, 0 to 6; starting at 1 makes CheckPoint2 the first gate
	/// accepted.
	/// </summary>
	public int MyCheckpoint=1;
	public int MyPos=1;
	
	public Transform KartObjects;
	public Transform KartObjectsSetter;
	
	public GameObject OwnHeck;
	
	
	public GameObject OwnShield;
	/// <summary>
	/// Drains 0.5 per second while the shield is on, so 5 lasts about 10 seconds; nothing here
	/// refills it.
	/// </summary>
	public float ShieldTimer = 5;
	
	public GameObject BoostAnimation;
	public float BoostAnimationTimer=2;
	
	public float Speed;
	
	public float TurnSpeed;
	
	public GameObject DriverModel; 
	
	public GameObject WheelsNormal;
	public GameObject WheelsLeft;
	public GameObject WheelsRight;
	public int PlayedAnimation;
	
	public AudioSource MotorSound;
	
	
	public Transform CurrentWayPoint;
	public Transform Waypoint1;
	public Transform Waypoint2;
	public Transform Waypoint3;
	public Transform Waypoint4;
	public Transform Waypoint5;
	public Transform Waypoint6;
	public Transform Waypoint7;
	
	public Transform CurrentCheckpoint;
	public Transform Checkpoint1;
	public Transform Checkpoint2;
	public Transform Checkpoint3;
	public Transform Checkpoint4;
	public Transform Checkpoint5;
	public Transform Checkpoint6;
	
	public virtual void Start()
	{
		
		DriverModel.animation["Idle"].speed = 0.15f; 	
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(StartMode==0)
		{
			DrivetoStart();
			MotorSound.pitch = 1+Speed/20;
		}
		else
		{
			
			if(Mode==0)
			{
				if(NPC==0)
				{
					HumanPlayer();
				}
				else
				{
					CPUPlayer();				
				}
			}
			
			else if(Mode == 1)
			{
				SchleuderAround();
			}
			
			
			if(OwnShield.active)
			{
				ShieldDowner();
			}
			
			CheckforRoad();
			
			MotorSound.pitch = 1+Speed/20;
			
			if(BoostAnimation.active)
			{
				BoostAnimationTimer-=1*Time.deltaTime;
				
				if(BoostAnimationTimer<0)
				{
					BoostAnimation.active=false;
				}
			}
		}
		
		
	}
	
	public virtual void DrivetoStart ()
	{
		// Closes deltaTime*Speed of the remaining gap each frame, so the kart slows as it nears
		// the mark.
		transform.position = Vector3.Lerp(transform.position, MyStartPosition.position, Time.deltaTime*Speed);
		
	}
	
	public virtual void HumanPlayer ()
	{
		
		float xpos = Input.GetAxisRaw("Horizontal");
		float zpos = Input.GetAxisRaw("Vertical");
		
		 if(xpos>0.1f)
		   {
			   
			   if(PlayedAnimation!=1)
			   {
			   		DriverModel.animation.Play("TurnRight");
			   }
			   
			   WheelsNormal.active=false;
			   WheelsLeft.active=false;
			   WheelsRight.active=true;
			   PlayedAnimation=1;
			   
			   // Degrees per frame, not per second: at Speed 15 this is 0.5, and a negative Speed
			   // turns the other way.
			   transform.Rotate(0,0.1f*Speed /3,0);
		   }
		   
		   else if(xpos<-0.1f)
		   {
			   
			   if(PlayedAnimation!=2)
			   {
			   		
					DriverModel.animation.Play("TurnLeft");
			   }
			   
			   WheelsNormal.active=false;
			   WheelsLeft.active=true;
			   WheelsRight.active=false;
			   PlayedAnimation=2;;
			   
				transform.Rotate(0,-0.1f*Speed /3,0);
		   }
		   
		   else
		   {
		   		DriverModel.animation.CrossFade("Idle");
			   	WheelsNormal.active=true;
			   	WheelsLeft.active=false;
			   	WheelsRight.active=false;
			   	PlayedAnimation=0;
		   }
		   
		   // The cap is checked before adding, so Speed can edge just past 15.
		   if(Input.GetButton("Jump") || zpos>0.1f || Input.GetButton("Fire1") || Input.GetKey(KeyCode.JoystickButton6)==true)
		   {
		   		if(Speed<15)
				{
					Speed +=8.5f*Time.deltaTime;
				}
		   }
		   
		   if(zpos<-0.1f)
		   {
		 		 if(Speed>-5)
				 {
					 Speed-=3.5f*Time.deltaTime;
				 }
		   }
		   
		   // Drag applies only while going forward, so held throttle nets 7 per second and reverse
		   // speed is not drained.
		   if(Speed>0)
		   {
		   	Speed-=1.5f*Time.deltaTime;
		   }
		   
		   
		   
		   transform.position = transform.position + transform.forward *(Speed * Time.deltaTime);
	}
	
	public virtual void CPUPlayer ()
	{
		Quaternion TargetRotation = Quaternion.LookRotation(CurrentWayPoint.position-transform.position, CurrentWayPoint.up);
		
		// Turn rate grows with Speed, so a stopped CPU kart does not turn.
		transform.rotation = Quaternion.Slerp(transform.rotation, TargetRotation, Time.deltaTime*0.1f*Speed/1.5f);
		
		if(DriverModel.animation.IsPlaying("TurnRight")==false && DriverModel.animation.IsPlaying("Idle")== false)
		{
			DriverModel.animation.Play("Idle");
		}
		
		if(Speed<14.5f)
		{
			Speed+=8.5f*Time.deltaTime;
		}
		
		if(Speed>0)
		{
			Speed-=1.5f*Time.deltaTime;
		}
		
		   transform.position = transform.position + transform.forward *(Speed * Time.deltaTime);
	}
	
	public virtual void SchleuderAround ()
	{
		// Spins only the visual KartObjects; nothing moves the kart forward in this mode.
		KartObjects.Rotate(0,0.1f*Speed*6,0);
		
		if(Speed>0)
		{
			Speed-=6.5f*Time.deltaTime;
		}
		else
		{
			// Once Speed is at or below 0, snaps the visuals back and resumes driving.
			KartObjects.localRotation = KartObjectsSetter.localRotation;
			Mode=0;
		}
	}
	
	public virtual void CheckforRoad ()
	{
		RaycastHit hit;
		Vector3 directionDown = Vector3.down;
		
		// Ground within 1.7 units below that is not tagged KartRoad brakes at 10 per second down
		// to about 5; no hit means no braking.
		if(Physics.Raycast(transform.position, directionDown, out hit, 1.7f))
		{
			if(hit.collider.tag!="KartRoad")
			{
				if(Speed>5)
				{
					Speed-=10*Time.deltaTime;
				}
			}
			
		}
		
	}
	
	public virtual void ShieldDowner ()
	{
		
		ShieldTimer-=0.5f*Time.deltaTime;
		
		if(ShieldTimer<0)
		{
			OwnShield.active=false;
		}
		
	}
	
	public virtual void OnTriggerEnter ( Collider col  )
	{
		// The kart's own heck and shield are excluded so that a kart cannot spin itself out.
		if(col.tag == "KartShield" && col.gameObject != OwnHeck && col.gameObject != OwnShield)
		{
			Mode = 1;
		}
		
		if(NPC==1 )
		{
			
			if(col.name == "Waypoint1")
			{
				CurrentWayPoint = Waypoint2;
			}
			
			else if(col.name == "Waypoint2")
			{
				CurrentWayPoint = Waypoint3;
			}
			
			else if(col.name == "Waypoint3")
			{
				CurrentWayPoint = Waypoint4;
			}
			
			else if(col.name == "Waypoint4")
			{
				CurrentWayPoint = Waypoint5;
			}
			
			else if(col.name == "Waypoint5")
			{
				CurrentWayPoint = Waypoint6;
			}
			
			else if(col.name == "Waypoint6")
			{
				CurrentWayPoint = Waypoint7;
			}
			
			else if(col.name == "Waypoint7")
			{
				CurrentWayPoint = Waypoint1;
			}
			
		}
		//namechecke
		
		if(col.name == "CheckPoint1" && MyCheckpoint==0)
		{
			
			// Each gate counts only when MyCheckpoint is one below its number, so skipped or
			// repeated gates are ignored; CurrentCheckpoint becomes the following gate.
			CurrentCheckpoint = Checkpoint2;
			MyCheckpoint=1;
		}
		else if(col.name == "CheckPoint2" && MyCheckpoint==1)
		{
			
			CurrentCheckpoint = Checkpoint3;
			MyCheckpoint=2;
		}
		else if(col.name == "CheckPoint3" && MyCheckpoint==2)
		{
			
			CurrentCheckpoint = Checkpoint4;
			MyCheckpoint=3;
		}
		else if(col.name == "CheckPoint4" && MyCheckpoint==3)
		{
			
			CurrentCheckpoint = Checkpoint5;
			MyCheckpoint=4;
		}
		else if(col.name == "CheckPoint5" && MyCheckpoint==4)
		{
			
			CurrentCheckpoint = Checkpoint6;
			MyCheckpoint=5;
		}
		else if(col.name == "CheckPoint6" && MyCheckpoint==5)
		{
			
			CurrentCheckpoint = Checkpoint1;
			MyCheckpoint=6;
		}
		
		if(col.name == "LapGoal" && MyCheckpoint==6)
		{			
			// Back to 0 so CheckPoint1 is accepted next; for example, MyLap 1 becomes 2 after the
			// sixth gate.
			MyCheckpoint=0;
			MyLap+=1;
			
		}
		
	}
	
}
