/*
 * Every three seconds picks one of ten item boxes at random, switches it on and spawns a sparkle
 * effect at its position, so boxes that were switched off reappear over time. The timer counts
 * down by frame time and is reset after each pick. A box that is already active is just set active
 * again and still gets a sparkle.
 */
using UnityEngine;

[System.Serializable]
public class ItemBoxRandomizer : MonoBehaviour {

	/// <summary>
	/// Seconds left until the next pick; starts at 3.
	/// </summary>
	private float Wait;
	
	public GameObject Collectsparcle;
	
	public GameObject Itembox1;
	
	public GameObject Itembox2;
	
	public GameObject Itembox3;
	
	public GameObject Itembox4;
	
	public GameObject Itembox5;
	
	public GameObject Itembox6;
	
	public GameObject Itembox7;
	
	public GameObject Itembox8;
	
	public GameObject Itembox9;
	
	public GameObject Itembox10;
	
	public ItemBoxRandomizer()
	{
		Wait = 3.0f;
	}
	
	public virtual void Update () {
		
		// Counting down by the scaled deltaTime makes the interval three seconds of game time
		// whatever the frame rate; at a time scale of 0.2 it stretches to about 15 real seconds.
		Wait = Wait - 1.0f * Time.deltaTime;
		if (Wait < 0) {
			int result = 0;
			// The integer overload's upper bound is exclusive, so result is 1 to 10, one value for
			// each box field.
			result = Random.RandomRange(1, 11);
			
			
			
			if (result == 1) {
				
				Itembox1.active = true;
				Instantiate(Collectsparcle, Itembox1.transform.position, transform.rotation);
				
			}
			else if (result == 2) {
				
				Itembox2.active = true;
				Instantiate(Collectsparcle, Itembox2.transform.position, transform.rotation);
				
			}
			else if (result == 3) {
				
				Itembox3.active = true;
				Instantiate(Collectsparcle, Itembox3.transform.position, transform.rotation);
				
			}
			else if (result == 4) {
				
				Itembox4.active = true;
				Instantiate(Collectsparcle, Itembox4.transform.position, transform.rotation);
				
			}
			else if (result == 5) {
				
				Itembox5.active = true;
				Instantiate(Collectsparcle, Itembox5.transform.position, transform.rotation);
				
			}
			else if (result == 6) {
				
				Itembox6.active = true;
				Instantiate(Collectsparcle, Itembox6.transform.position, transform.rotation);
				
			}
			else if (result == 7) {
				
				Itembox7.active = true;
				Instantiate(Collectsparcle, Itembox7.transform.position, transform.rotation);
				
			}
			else if (result == 8) {
				
				Itembox8.active = true;
				Instantiate(Collectsparcle, Itembox8.transform.position, transform.rotation);
				
			}
			else if (result == 9) {
				
				Itembox9.active = true;
				Instantiate(Collectsparcle, Itembox9.transform.position, transform.rotation);
				
			}
			else if (result == 10) {
				
				Itembox10.active = true;
				Instantiate(Collectsparcle, Itembox10.transform.position, transform.rotation);
				
			}
			
			
			
			// Reset only after a pick, so any overshoot below zero is dropped rather than carried
			// into the next interval.
			Wait = 3.0f;
		}
		
	}
	
	public virtual void Main()
	{
	}
}
