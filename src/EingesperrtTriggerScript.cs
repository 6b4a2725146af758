/*
 * Works as a one-shot trigger: it stuns the player, swaps the main camera for Cutscenecam,
 * activates Gitter and plays its GateSound2, and activates RoomSpeciality. It then destroys
 * itself.
 */
using System;
using UnityEngine;

[Serializable]
public class EingesperrtTriggerScript : MonoBehaviour
{
	public GameObject Player;

	public GameObject MainCamObject;

	public GameObject Gitter;

	public GameObject Cutscenecam;

	public GameObject RoomSpeciality;

	public virtual void OnTriggerEnter(Collider col)
	{
		// Matches the collider by object name rather than tag, and stuns the script on the Player
		// field rather than the collider's.
		if (col.name == "Player")
		{
			PlayerScript playerScript = (PlayerScript)Player.GetComponent(typeof(PlayerScript));
			playerScript.Stuned = 1;
			MainCamObject.active = false;
			MainCamObject.transform.position = transform.position;
			Gitter.active = true;
			Doorgatescript doorgatescript = (Doorgatescript)Gitter.GetComponent(typeof(Doorgatescript));
			doorgatescript.GateSound2.Play();
			Cutscenecam.active = true;
			RoomSpeciality.active = true;
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
