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
		// The mirror turns only while the player is pushing, shown by the WallWalk animation
		// playing.
		if (!playerScript.BattyAnimation.animation.IsPlaying("WallWalk"))
		{
			return;
		}
		if (Dir == 0)
		{
			// This changes the raw y component of the quaternion without renormalising it; Dir 0
			// raises it and Dir 1 lowers it, at 1 per second.
			float y = Mirror.localRotation.y + 1f * Time.deltaTime;
			Quaternion localRotation = Mirror.localRotation;
			float y2 = (localRotation.y = y);
			Quaternion quaternion = (Mirror.localRotation = localRotation);
		}
		else if (Dir == 1)
		{
			float y3 = Mirror.localRotation.y - 1f * Time.deltaTime;
			Quaternion localRotation2 = Mirror.localRotation;
			float y4 = (localRotation2.y = y3);
			Quaternion quaternion2 = (Mirror.localRotation = localRotation2);
		}
	}
}
