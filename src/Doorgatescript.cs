/*
 * Slides a gate vertically. In Mode 1 it rises and is destroyed when Wait runs out; in Mode 2 it
 * drops until Wait reaches zero.
 */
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
		if (Mode == 1)
		{
			Vector3 position = transform.position;
			position.y = transform.position.y + 0.5f * Time.deltaTime;
			transform.position = position;
			// Wait falls at the same rate the gate rises, so Wait 2 gives 4 seconds and 2 units of
			// rise before the gate is destroyed.
			Wait -= 0.5f * Time.deltaTime;
			if (!(Wait >= 0f))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
		else if (Mode == 2 && !(Wait <= 0f))
		{
			Vector3 position = transform.position;
			position.y = transform.position.y - 2.5f * Time.deltaTime;
			transform.position = position;
			Wait -= 2.5f * Time.deltaTime;
		}
	}
}
