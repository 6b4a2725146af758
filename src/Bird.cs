/*
 * Sets the Fly and Idle clips to 0.15 speed, then plays Idle.
 */
using UnityEngine;

[System.Serializable]
public class Bird : MonoBehaviour
{
	public virtual void Start ()
	{
		
		
		animation["Fly"].speed = 0.15f; 
		animation["Idle"].speed = 0.15f; 
		
		animation.Play("Idle"); 
		
	}
}
