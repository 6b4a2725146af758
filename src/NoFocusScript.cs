/*
 * Shows NoFrame3 only while Left Shift, Q or E is held, and hides it on every other frame.
 */
using UnityEngine;

[System.Serializable]
public class NoFocusScript : MonoBehaviour {

	public GameObject NoFrame3;
	
	public NoFocusScript()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (UnityEngine.Input.GetKey(KeyCode.LeftShift) || UnityEngine.Input.GetKey(KeyCode.Q) || UnityEngine.Input.GetKey(KeyCode.E)) {
			NoFrame3.active = true;
		}
		else {
			NoFrame3.active = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
