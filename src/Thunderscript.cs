/*
 * Thunder lights ThunderLight, plays the sound and starts a one-second timer. Update counts the
 * timer down and switches the light off once it drops below zero.
 */
using UnityEngine;

[System.Serializable]

public class Thunderscript : MonoBehaviour
{
	public float Thunderwait  = 1f;
	public GameObject ThunderLight;
	public AudioSource ThunderSound;
	
	public void Update()
	{
		if( !(Thunderwait <= 0) )
		{
			Thunderwait-= 1*Time.deltaTime;
			if( !(Thunderwait >= 0) )
			{
				ThunderLight.active = false;
			}
		}
	}
	
	public void Thunder()
	{
		ThunderLight.active = true;
		ThunderSound.Play();
		Thunderwait = 1f;
	}
	
	public void Main() {
	}
	
}
