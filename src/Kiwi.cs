/*
 * Sets the Animation clip's playback speed from the Animationspeed field.
 */
using UnityEngine;

[System.Serializable]
public class Kiwi : MonoBehaviour
{
	public float Animationspeed=0.05f;
	public virtual void Start ()
	{
		
		
		animation["Animation"].speed = Animationspeed; 
		
		
	}
}
