/*
 * Once Mode becomes 1, sinks the gate 0.5 units per second and destroys it when its y drops below
 * 6.
 */
using UnityEngine;

public class GateScript : MonoBehaviour
{
	public int Mode;
	public AudioSource GateSound;
	
		void Update ()
	{
		if (Mode == 1) {
			Vector3 pos = transform.position;
			pos.y = transform.position.y - 0.5f * Time.deltaTime;
			transform.position = pos;
			if (transform.position.y < 6f) {
				Destroy (gameObject);
			}            
		}
	}
}
