/*
 * Loops Idle, plays umschau every 10 seconds, and crossfades back to Idle whenever umschau is not
 * playing.
 */
using UnityEngine;

[System.Serializable]
public class MonkeyBoy : MonoBehaviour
{
	private float Wait =10;
	public virtual void Start ()
	{
		
		
		animation["Idle"].speed = 0.15f; 
		animation["umschau"].speed = 0.10f; 
		animation.Play("Idle"); 
		
		
	}
	
	public virtual void Update ()
	{
		
		Wait-=1*Time.deltaTime;
		
		if(Wait<0)
		{
			animation.Play("umschau");
			
			Wait=10;
		}
		
		if(animation.IsPlaying("umschau")==false )
		{
			
			animation.CrossFade("Idle");
			
		}
		
		
	}
	
	
}
