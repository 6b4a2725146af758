/*
 * Turns the object to face the main camera each frame, keeping only yaw by zeroing the
 * quaternion's x and z.
 */
using UnityEngine;

public class FlowerScript : MonoBehaviour
{
	void Update ()
	{
		transform.LookAt (Camera.main.transform);
		Quaternion rot = transform.rotation;
		rot.x = 0;
		transform.rotation = rot;
		rot = transform.rotation;
		rot.z = 0;
		transform.rotation = rot;
	}
}
