/*
 * Turns Mirror while the player stays in the trigger and BattyAnimation is playing WallWalk. Dir
 * sets the direction of the turn.
 */
using System;
using UnityEngine;

[Serializable]
public class MirrorPushScript : MonoBehaviour
{
	public Transform Mirror;

	public GameObject Player;

	public int Dir;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerStay(Collider col)
	{
		if (!(col.tag == "Player"))
		{
			return;
		}
		PlayerScript playerScript = (PlayerScript)Player.GetComponent(typeof(PlayerScript));
		if (!playerScript.BattyAnimation.animation.IsPlaying("WallWalk"))
		{
			return;
		}
		// Dir 0 raises and Dir 1 lowers the y component of Mirror's local rotation quaternion by
		// deltaTime per call; any other value does nothing.
		if (Dir == 0)
		{
			Quaternion localRotation = Mirror.localRotation;
			localRotation.y = Mirror.localRotation.y + 1f * Time.deltaTime;
			Mirror.localRotation = localRotation;
		}
		else if (Dir == 1)
		{
			Quaternion localRotation = Mirror.localRotation;
			localRotation.y = Mirror.localRotation.y - 1f * Time.deltaTime;
			Mirror.localRotation = localRotation;
		}
	}
}
