/*
 * Swims a fish through four waypoints in a loop. Each frame it turns part of the way toward
 * CurrentWayPoint and moves forward 1.1 units per second. Entering a waypoint's trigger sets the
 * next target, and the fish's clip named Animation plays at 0.05 speed. CurrentWayPoint must be
 * assigned before the first Update.
 */
using UnityEngine;

public class Skullfish : MonoBehaviour
{
	public Transform CurrentWayPoint;
	public Transform Waypoint1;
	public Transform Waypoint2;
	public Transform Waypoint3;
	public Transform Waypoint4;
	
		void Start ()
	{      
		animation ["Animation"].speed = 0.05f;
		
	}
	
		void Update ()
	{
		MoveAround ();
	}
	
		void MoveAround ()
	{
		Quaternion lookAt = Quaternion.LookRotation (CurrentWayPoint.position - transform.position, CurrentWayPoint.up);  
		// Each frame closes about 0.6·deltaTime of the remaining angle, about 1% at 60 fps. The
		// turn eases out, so the fish moves along curves rather than straight lines.
		transform.rotation = Quaternion.Slerp (transform.rotation, lookAt, (Time.deltaTime) * 0.6f);          
		transform.position = transform.position + transform.forward * 1.1f * Time.deltaTime;
    }

		void OnTriggerEnter (Collider col)
	{
		// This matches the touched object's name, not the Waypoint fields, so the waypoint objects
		// must be named exactly Waypoint1 to Waypoint4. Other colliders leave the target
		// unchanged.
		if (col.name == "Waypoint1") {
			CurrentWayPoint = Waypoint2;
		} else if (col.name == "Waypoint2") {
			CurrentWayPoint = Waypoint3;
		} else if (col.name == "Waypoint3") {
			CurrentWayPoint = Waypoint4;
		} else if (col.name == "Waypoint4") {
			CurrentWayPoint = Waypoint1;
		}
	}
	
}
