/*
 * Opens only while DoorUnlocked is 1. The player's touch removes an active lock with sparkles,
 * plays the sound and the slowed Open clip, then sets DoorUnlocked to 2 so later touches do
 * nothing.
 */
using UnityEngine;

[System.Serializable]

public class MansionDoorScript : MonoBehaviour
{
	public int DoorUnlocked;
	public AudioSource DoorSound;
	public GameObject Lock;
	public GameObject Sparkles;
	
	public void Start()
	{
		this.animation["Open"].speed = 0.06f;
	}
	
	public void OnTriggerEnter( Collider col  )
	{
		if( col.tag == "Player" && this.DoorUnlocked == 1 )
		{
			if( Lock.active )
			{
				Instantiate(Sparkles, Lock.transform.position, Lock.transform.rotation);
				Lock.active = false;
			}
			DoorSound.Play();
			this.animation.Play("Open");
			DoorUnlocked = 2;
		}
	}
	
	public void Main() {
	}
	
}
