/*
 * Drives a hand that drifts over the player and drops, then either grabs and lifts the player or
 * hits the ground. Mode 0 descends while tracking the player, and a player touch switches to Mode
 * 1. Mode 1 carries the hand up and back to Mode 0. A ground hit sets Mode 2, which Update
 * ignores.
 */
using System;
using UnityEngine;

[Serializable]
public class HandScript : MonoBehaviour
{
	public int Mode;

	public Transform Player;

	public GameObject Knallprefab;

	public GameObject Textbubble;

	public virtual void Start()
	{
		animation["HandIdle"].speed = 0.05f;
		animation["HandAua"].speed = 0.15f;
		animation["Grabbed"].speed = 0.05f;
	}

	public virtual void Update()
	{
		if (Mode == 0)
		{
			// Above -2.534189, the hand steps x and z toward the player at one unit per second per
			// axis while it also descends. Tracking therefore stops about 2 units before the
			// bottom.
			if (!(transform.position.y <= -2.534189f))
			{
				if (!(transform.position.x <= Player.position.x))
				{
					Vector3 position = transform.position;
					position.x = transform.position.x - 1f * Time.deltaTime;
					transform.position = position;
				}
				if (!(transform.position.x >= Player.position.x))
				{
					Vector3 position = transform.position;
					position.x = transform.position.x + 1f * Time.deltaTime;
					transform.position = position;
				}
				if (!(transform.position.z <= Player.position.z))
				{
					Vector3 position = transform.position;
					position.z = transform.position.z - 1f * Time.deltaTime;
					transform.position = position;
				}
				if (!(transform.position.z >= Player.position.z))
				{
					Vector3 position = transform.position;
					position.z = transform.position.z + 1f * Time.deltaTime;
					transform.position = position;
				}
			}
			if (!(transform.position.y <= -4.534189f))
			{
				Vector3 position = transform.position;
				position.y = transform.position.y - 5f * Time.deltaTime;
				transform.position = position;
				return;
			}
			// Reached only when the hand gets down to -4.534189 without grabbing the player.
			UnityEngine.Object.Instantiate(Knallprefab, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			animation.Play("HandAua");
			Textbubble.active = true;
			Mode = 2;
		}
		else if (Mode == 1)
		{
			if (!(transform.position.y >= 30f))
			{
				Vector3 position = transform.position;
				position.y = transform.position.y + 5f * Time.deltaTime;
				transform.position = position;
				PlayerScript playerScript = (PlayerScript)Player.gameObject.GetComponent(typeof(PlayerScript));
				if (!(transform.position.y >= 1f))
				{
					// Lifts the player at 8 units per second, faster than the hand rises. For
					// example, from y = -4 the hand reaches 1 after one second, having lifted the
					// player 8 units.
					Vector3 lift = new Vector3(0f, 0f, 0f);
					lift.y += 8f * Time.deltaTime;
					playerScript.controller.Move(lift);
				}
				else
				{
					// The stun ends once the hand is at y 1 or above, while the hand keeps rising
					// to 30.
					playerScript.Stuned = 0;
				}
			}
			else
			{
				animation.Play("HandIdle");
				Mode = 0;
			}
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.name == "Player" && Mode == 0)
		{
			Mode = 1;
			animation.Play("Grabbed");
			PlayerScript playerScript = (PlayerScript)Player.gameObject.GetComponent(typeof(PlayerScript));
			playerScript.Stuned = 1;
		}
	}
}
