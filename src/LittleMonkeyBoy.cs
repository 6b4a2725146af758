/*
 * Sets the Animation clip to 0.15 playback speed on start.
 */
using UnityEngine;

[System.Serializable]
public class LittleMonkeyBoy : MonoBehaviour
{
	public virtual void Start ()
	{
		
		
		animation["Animation"].speed = 0.15f; 
		
		
	}
}
