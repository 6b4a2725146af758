/*
 * Slows the animation clip to a twentieth of normal speed, and plays it when Itsalive is called.
 */
using UnityEngine;

[System.Serializable]

public class HankenSteinScript : MonoBehaviour
{
	public void Start()
	{
		this.animation["animation"].speed = 0.05f;
	}
	
	public void Update()
	{
	}
	
	public void Itsalive()
	{
		this.animation.Play("animation");
	}
	
	public void Main() {
	}
	
}
