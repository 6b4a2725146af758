/*
 * Swims the object in a circle: forward at Speed units per second, plus a fixed 0.5-degree turn
 * every frame.
 */
using UnityEngine;

public class AmazingFishAI : MonoBehaviour
{
	public GameObject Fishanimatro;
	public float Speed = 0.5f;
	
		void Start ()
	{      
		Fishanimatro.animation ["Animation"].speed = 0.5f;
		
	}
	
		void Update ()
	{
		transform.position = transform.position + transform.forward * Speed * Time.deltaTime;
		transform.Rotate (0, 0.5f, 0);
	}
}
