/*
 * Moves a CharacterController on the x/z plane from raw input and plays one of two step sounds at
 * a steady rate while moving. It picks the visible sprite by placing the chosen animation object
 * at Position and parking the rest at Speicher. Dir remembers the last horizontal facing, so that
 * idling and vertical walking show the left or right sprite. Start must fill controller through
 * Main before Move runs.
 */
using UnityEngine;

[System.Serializable]
public class PaperPlayerScript : MonoBehaviour
{
	
	public Transform Position;
	/// <summary>
	/// Parking spot for the animation objects that should not be seen.
	/// </summary>
	public Transform Speicher;
	
	public Transform IdleAnimationLeft;
	public Transform IdleAnimationRight;
	public Transform WalkingAnimationLeft;
	public Transform WalkingAnimationRight;
	
	public AudioSource Step1;
	public AudioSource Step2;
	
	/// <summary>
	/// Grows 5.6 per second while moving and fires a step when above 1, roughly every 0.18 seconds.
	/// </summary>
	public float StepSoundWait;
	
	/// <summary>
	/// 0 faces left and 1 faces right; only horizontal input changes it.
	/// </summary>
	public int Dir;
	
	private CharacterController controller;
	
	public virtual void Start ()
	{
		Main();
		IdleAnimationLeft.position = Position.position ;
		IdleAnimationRight.position = Speicher.position;
		WalkingAnimationLeft.position = Speicher.position;
		WalkingAnimationRight.position = Speicher.position;
		
	}
	// Update is called once per frame
	public virtual void Update ()
	{
		Move();
	}
	
	public virtual void Move ()
	{
		float xMove = Input.GetAxisRaw("Horizontal");
        float zMove = Input.GetAxisRaw("Vertical");
		
		Vector3 move = new Vector3(0.0F, 0.0F, 0.0F);
		
		// 2 units per second per axis; diagonals are faster because the axes are not normalised.
		move.x +=1.0f * xMove * Time.deltaTime * 2;
		
		move.z +=1.0f * zMove * Time.deltaTime * 2;
		
		controller.Move(move);
		
		if(xMove!=0 || zMove!=0) //Playersound
		{
			StepSoundWait +=5.6f * Time.deltaTime;
			
			if(StepSoundWait>1)
			{
				// The integer upper bound is exclusive, so rand is 1 or 2.
				int rand = Random.Range(1,3);
				
				if(rand==1)
				{
					Step1.Play();
				}
				if(rand==2)
				{
					Step2.Play();
				}
				
				StepSoundWait=0;
			}
		}
		
		if(xMove==0 && zMove==0)
		{
			IdleAnimationLeft.position = Speicher.position ;
			IdleAnimationRight.position = Speicher.position;
			WalkingAnimationLeft.position = Speicher.position;
			WalkingAnimationRight.position = Speicher.position;
			
			if(Dir == 0)
			{
				IdleAnimationLeft.position = Position.position ;	
			}
			else if(Dir == 1)
			{
				IdleAnimationRight.position = Position.position;
			}
		}
		
		else if(xMove>0)
		{
			// Horizontal input wins over vertical when picking the sprite.
			Dir=1;
			IdleAnimationLeft.position = Speicher.position ;
			IdleAnimationRight.position = Speicher.position;
			WalkingAnimationLeft.position = Speicher.position;
			WalkingAnimationRight.position = Position.position;
		}
		
		else if(xMove<0)
		{
			Dir=0;
			IdleAnimationLeft.position = Speicher.position ;
			IdleAnimationRight.position = Speicher.position;
			WalkingAnimationLeft.position = Position.position;
			WalkingAnimationRight.position = Speicher.position;
		}
		
		else if(zMove!=0)
		{
			// Vertical-only movement shows the walking sprite for the last facing.
			IdleAnimationLeft.position = Speicher.position ;
			IdleAnimationRight.position = Speicher.position;
			WalkingAnimationLeft.position = Speicher.position;
			WalkingAnimationRight.position = Speicher.position;
			
			if(Dir == 0)
			{
				WalkingAnimationLeft.position = Position.position ;	
			}
			else if(Dir == 1)
			{
				WalkingAnimationRight.position = Position.position;
			}
		}
	}
	
	public virtual void Main ()
	{
		// Fills controller, which Move uses; Start calls it first, as Main is not one of Unity's own callbacks.
		controller = (CharacterController)gameObject.GetComponent(typeof(CharacterController));
	}
}
