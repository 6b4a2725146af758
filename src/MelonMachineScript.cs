/*
 * Plays Bubblesound on a cycle: first after 4 seconds (Wait 2 at 0.5 per second), then every 8
 * seconds once Wait resets to 4.
 */
using System;
using UnityEngine;

[Serializable]
public class MelonMachineScript : MonoBehaviour
{
	public AudioSource Bubblesound;

	public float Wait = 2f;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Wait -= 0.5f * Time.deltaTime;
		if (!(Wait >= 0f))
		{
			Bubblesound.Play();
			Wait = 4f;
		}
	}
}
