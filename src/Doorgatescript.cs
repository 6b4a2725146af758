using System;
using UnityEngine;

[Serializable]
public class Doorgatescript : MonoBehaviour
{
	public int Mode;

	public AudioSource GateSound;

	public AudioSource GateSound2;

	public float Wait = 2f;

	public virtual void Update()
	{
		float num;
		Vector3 position;
		float num2;
		Vector3 position2;
		// Mode 1 raises the gate at 0.5 units per second until Wait runs out and then destroys it;
		// starting from Wait 2 it rises 2 units over 4 seconds.
		if (Mode == 1)
		{
			num = transform.position.y + 0.5f * Time.deltaTime;
			position = transform.position;
			float num3 = (position.y = num);
			Vector3 vector = (transform.position = position);
			Wait -= 0.5f * Time.deltaTime;
			if (!(Wait >= 0f))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
		else if (Mode == 2 && !(Wait <= 0f))
		{
			num2 = transform.position.y - 2.5f * Time.deltaTime;
			position2 = transform.position;
			float num4 = (position2.y = num2);
			Vector3 vector2 = (transform.position = position2);
			Wait -= 2.5f * Time.deltaTime;
		}
	}
}
