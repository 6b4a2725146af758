/*
 * Every 25 seconds, plays one of three ambient sounds at random and restarts the countdown. Wait
 * starts at 5 and falls 0.2 per second.
 */
using UnityEngine;

public class Soundambiente : MonoBehaviour
{
	public AudioSource Sound1;
	public AudioSource Sound2;
	public AudioSource Sound3;
	public float Wait = 5f;    
	
		void Start ()
	{        
	}
	
		void Update ()
	{   
		Wait = Wait - 0.2f * Time.deltaTime;
		if (Wait < 0) {
			// Range(1, 4) yields 1, 2 or 3, so exactly one sound plays.
			int Zufall = UnityEngine.Random.Range (1, 4);  
			if (Zufall == 1) {
				Sound1.Play ();
			}
			if (Zufall == 2) {
				Sound2.Play ();
			}
			if (Zufall == 3) {
				Sound3.Play ();
			}
			Wait = 5f;
		}
	}
}
