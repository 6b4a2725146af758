/*
 * Keeps the camera's y and z but copies the player's x each frame, so it tracks sideways only.
 */
using UnityEngine;

[System.Serializable]
public class PaperCam : MonoBehaviour
{
	
	public Transform PlayerTransform;
	
	// Update is called once per frame
	public virtual void Update ()
	{
		float position = PlayerTransform.position.x ;
		
		Vector3 camPosition = transform.position;
		camPosition.x = position;
		transform.position = camPosition;
	}
}
