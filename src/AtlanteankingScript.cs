/*
 * On the first player contact, plays "kneel" at one fifth speed and activates Exit. Setting Mode
 * to 1 keeps this from repeating.
 */
using System;
using UnityEngine;

[Serializable]
public class AtlanteankingScript : MonoBehaviour
{
	public int Mode;

	public GameObject Exit;

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player" && Mode == 0)
		{
			animation["kneel"].speed = 0.2f;
			animation.Play("kneel");
			Exit.active = true;
			Mode = 1;
		}
	}
}
