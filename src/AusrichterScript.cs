/*
 * Keeps the object at the camera's position and facing its direction, with the quaternion's x and
 * z parts zeroed each frame.
 */
using UnityEngine;

public class AusrichterScript : MonoBehaviour
{
	public Transform Cam;
	
		void Update ()
	{
		transform.position = Cam.position;
		transform.forward = Cam.forward;
		Quaternion rot = transform.rotation;
		rot.x = 0;
		transform.rotation = rot;
		rot = transform.rotation;
		rot.z = 0;
		transform.rotation = rot;
	}
}
