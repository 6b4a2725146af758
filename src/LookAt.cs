/*
 * While the player stays inside the trigger, turns TurnObject to face target on every physics
 * step.
 */
using UnityEngine;

public class LookAt : MonoBehaviour
{
	public Transform TurnObject;
	public Transform target;
	
		void OnTriggerStay (Collider col)    
	{
		if (col.tag == "Player") {
			TurnObject.LookAt (target);
		}
	}
}
