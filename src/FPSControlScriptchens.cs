/*
 * Turns the object about its vertical axis by Horizontal input times rotateSpeed degrees per
 * frame, and moves it forward at speed times Vertical input per second, with SimpleMove applying
 * gravity.
 */
using UnityEngine;

[RequireComponent(typeof (CharacterController))]
[System.Serializable]

public class FPSControlScriptchens : MonoBehaviour
{
	public float speed  = 3f;
	public float rotateSpeed  = 3f;
	
	public void Start()
	{
	}
	
	public void Update()
	{
		var cc  = GetComponent<CharacterController>();
	 	this.gameObject.transform.Rotate(0, (Input.GetAxis("Horizontal") * rotateSpeed), 0);
		var forward  = this.gameObject.transform.TransformDirection(Vector3.forward);
		var curSpeed  = speed*Input.GetAxis("Vertical");
		cc.SimpleMove(forward * curSpeed);
	}
	
	public void Main() {
	}
}
