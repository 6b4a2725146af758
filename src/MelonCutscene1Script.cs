/*
 * Drifts backward along z at 0.1 units per second. Starting from Wait 10, Fade activates after 20
 * seconds and level 0 loads after 25.
 */
using System;
using UnityEngine;

[Serializable]
public class MelonCutscene1Script : MonoBehaviour
{
	public GameObject Fade;

	public float Wait = 10f;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector3 position = transform.position;
		position.z = transform.position.z - 0.1f * Time.deltaTime;
		transform.position = position;
		Wait -= 0.1f * Time.deltaTime;
		if (!(Wait >= 8f))
		{
			Fade.active = true;
		}
		if (!(Wait >= 7.5f))
		{
			Application.LoadLevel(0);
		}
	}
}
