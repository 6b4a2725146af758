/*
 * Uses world height 10 as a threshold for the player. Below it, each frame sets water gravitation,
 * zeroes in-air gravitation, sets Flaps to 7 and shows TaucherBrille; above it, water gravitation
 * is cleared and TaucherBrille hidden. Below height 8, bubble emission is on. A Player entering
 * the trigger spawns a ripple at height 10.2 under its XZ position.
 */
using UnityEngine;

[System.Serializable]
public class WaterrippleScript : MonoBehaviour {

	public Transform Player;
	
	public GameObject TaucherBrille;
	
	public GameObject Waterbubbles;
	
	public GameObject WaterRipple;
	
	public WaterrippleScript()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		// The component is looked up every frame, and the cast assumes Player has a PlayerScript.
		PlayerScript ps = (PlayerScript) Player.GetComponent(typeof(PlayerScript));
		if (Player.position.y < 10.0f)
		{
			ps.WaterGravitation = 3.0f;
			ps.InAirGravitation = 0f;
			ps.Flaps = 7;
			TaucherBrille.active = true;
		}
		else
		{
			ps.WaterGravitation = 0f;
			TaucherBrille.active = false;
		}
		
		
	
		if (Player.position.y < 8.0f)
		{
			// Emission changes only when a threshold is crossed, from 0 to 2 when going below 8
			// and from 2 back to 0 above it, so other emission values are left alone.
			if (Waterbubbles.particleEmitter.minEmission == 0)
			{
				Waterbubbles.particleEmitter.minEmission = 2.0f;
				Waterbubbles.particleEmitter.maxEmission = 2.0f;
			}
		}
		else if (Waterbubbles.particleEmitter.minEmission == 2.0f)
		{
			Waterbubbles.particleEmitter.minEmission = 0f;
			Waterbubbles.particleEmitter.maxEmission = 0f;
		}
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") {
			Instantiate(WaterRipple, new Vector3(col.transform.position.x, 10.2f, col.transform.position.z), WaterRipple.transform.rotation);
		}
	}
	
	public virtual void Main()
	{
	}
}
