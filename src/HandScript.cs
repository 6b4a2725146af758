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
		// These slow playback rates set how fast the hand's animations play.
		animation["HandIdle"].speed = 0.05f;
		animation["HandAua"].speed = 0.15f;
		animation["Grabbed"].speed = 0.05f;
	}

	public virtual void Update()
	{
		GameObject gameObject;
		PlayerScript playerScript;
		Vector3 vector;
		float num;
		Vector3 position;
		float num2;
		Vector3 position2;
		float num3;
		Vector3 position3;
		float num4;
		Vector3 position4;
		float num5;
		Vector3 position5;
		float num6;
		Vector3 position6;
		// Mode 0 means hunting: while higher than -2.534189 the hand moves toward the player at 1
		// unit per second on each axis, and it sinks at 5 units per second until it reaches
		// -4.534189.
		if (Mode == 0)
		{
			// Below -2.534189 the hand stops following the player and keeps only sinking.
			if (!(transform.position.y <= -2.534189f))
			{
				// The steps on each axis are fixed, so the hand can overshoot and jitter around
				// the player's position.
				if (!(transform.position.x <= Player.position.x))
				{
					num = transform.position.x - 1f * Time.deltaTime;
					position = transform.position;
					float num8 = (position.x = num);
					Vector3 vector2 = (transform.position = position);
				}
				if (!(transform.position.x >= Player.position.x))
				{
					num2 = transform.position.x + 1f * Time.deltaTime;
					position2 = transform.position;
					float num9 = (position2.x = num2);
					Vector3 vector3 = (transform.position = position2);
				}
				if (!(transform.position.z <= Player.position.z))
				{
					num3 = transform.position.z - 1f * Time.deltaTime;
					position3 = transform.position;
					float num10 = (position3.z = num3);
					Vector3 vector4 = (transform.position = position3);
				}
				if (!(transform.position.z >= Player.position.z))
				{
					num4 = transform.position.z + 1f * Time.deltaTime;
					position4 = transform.position;
					float num11 = (position4.z = num4);
					Vector3 vector5 = (transform.position = position4);
				}
			}
			if (!(transform.position.y <= -4.534189f))
			{
				num5 = transform.position.y - 5f * Time.deltaTime;
				position5 = transform.position;
				float num12 = (position5.y = num5);
				Vector3 vector6 = (transform.position = position5);
				// Returning here means the landing code below runs only once the hand reaches the
				// floor height.
				return;
			}
			// After landing, Mode 2 is final: no branch of Update handles it, so the hand stays
			// put.
			gameObject = (GameObject)UnityEngine.Object.Instantiate(Knallprefab, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			animation.Play("HandAua");
			Textbubble.active = true;
			Mode = 2;
		}
		else if (Mode == 1)
		{
			if (!(transform.position.y >= 30f))
			{
				num6 = transform.position.y + 5f * Time.deltaTime;
				position6 = transform.position;
				float num13 = (position6.y = num6);
				Vector3 vector7 = (transform.position = position6);
				playerScript = (PlayerScript)Player.gameObject.GetComponent(typeof(PlayerScript));
				// The player is lifted together with the hand until the hand passes y 1, and from
				// then on the stun is cleared every frame.
				if (!(transform.position.y >= 1f))
				{
					vector = new Vector3(0f, 0f, 0f);
					vector.y += 8f * Time.deltaTime;
					// Moving through the CharacterController keeps the lift subject to collisions.
					playerScript.controller.Move(vector);
				}
				else
				{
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
		// A grab can start only while the hand is hunting, which is Mode 0.
		if (col.name == "Player" && Mode == 0)
		{
			Mode = 1;
			animation.Play("Grabbed");
			PlayerScript playerScript = (PlayerScript)Player.gameObject.GetComponent(typeof(PlayerScript));
			playerScript.Stuned = 1;
		}
	}
}
