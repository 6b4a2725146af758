/*
 * Makes a spinning pickup. On player contact it spawns a sparkle, sets KiwiTextBubble's
 * TalkbubbleScript Mode to 1, plays the player's CollectCoinsSound and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class Gobletscript : MonoBehaviour
{
	public GameObject KiwiTextBubble;

	public GameObject CollectSparkle;

	public virtual void Update()
	{
		// Spins 1.5 degrees per frame, so its speed depends on the frame rate.
		transform.Rotate(0f, 1.5f, 0f);
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			UnityEngine.Object.Instantiate(CollectSparkle, transform.position, transform.rotation);
			TalkbubbleScript talkbubbleScript = (TalkbubbleScript)KiwiTextBubble.GetComponent(typeof(TalkbubbleScript));
			talkbubbleScript.Mode = 1;
			PlayerScript playerScript = (PlayerScript)col.gameObject.GetComponent(typeof(PlayerScript));
			playerScript.CollectCoinsSound.Play();
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
}
