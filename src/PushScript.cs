/*
 * Lets a CharacterController push non-kinematic rigidbodies it runs into, setting their velocity
 * to the horizontal part of the move direction times 1.5.
 */
using UnityEngine;

[System.Serializable]
public class PushScript : MonoBehaviour {

	private float PushPower;
	
	public PushScript()
	{
		PushPower = 1.5f;
	}
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
	
	public virtual void OnControllerColliderHit(ControllerColliderHit hit)
	{
		Rigidbody body = hit.collider.attachedRigidbody;
		
		if (body == null || body.isKinematic) {
			return;
		}
		
		if (hit.moveDirection.y < -3.0f) {
			return;
		}
		
		Vector3 pushDir = new Vector3(hit.moveDirection.x, 0f, hit.moveDirection.z);
		// Velocity is replaced, not added to, so the body's earlier motion, including any vertical
		// speed, is dropped.
		body.velocity = pushDir * PushPower;
	}
	
	public virtual void Main()
	{
	}
}
