/*
 * Makes a collectible that spawns Appearparticles when it starts and spins if spin is set. When
 * the player touches it, it spawns a sparkle, plays the player's coin sound, activates Armorpiece
 * and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class ArmorItemScript : MonoBehaviour
{
	public GameObject Armorpiece;

	public GameObject Appearparticles;

	public GameObject CollectSparkle;

	public int spin;

	public virtual void Start()
	{
		UnityEngine.Object.Instantiate(Appearparticles, transform.position, transform.rotation);
	}

	public virtual void Update()
	{
		if (spin == 1)
		{
			// Rotates 1.5 degrees per frame with no deltaTime scaling, so the spin speed follows
			// the frame rate. Only a spin value of exactly 1 turns the spin on.
			transform.Rotate(0f, 1.5f, 0f);
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			UnityEngine.Object.Instantiate(CollectSparkle, transform.position, transform.rotation);
			PlayerScript playerScript = (PlayerScript)col.gameObject.GetComponent(typeof(PlayerScript));
			playerScript.CollectCoinsSound.Play();
			Armorpiece.active = true;
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
}
