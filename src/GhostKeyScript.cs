/*
 * Spins a key 1.5 degrees per frame. When the player touches it, the key sets DoorUnlocked to 1 on
 * Door1 and, if assigned, on Door2, plays the player's coin sound and removes itself.
 */
using UnityEngine;

[System.Serializable]

public class GhostKeyScript : MonoBehaviour
{
	public GameObject Door1;
	public GameObject Door2;
	
	public void Update()
	{
		this.transform.Rotate(0, 1.5f, 0);
	}
	
	public void OnTriggerEnter( Collider col  )
	{
		if( col.tag == "Player" )
		{
			var Mansiondoorscript1  = (MansionDoorScript)Door1.GetComponent(typeof(MansionDoorScript));
			Mansiondoorscript1.DoorUnlocked = 1;
			if( Door2 != null )
			{
				var Mansiondoorscript2  = (MansionDoorScript)Door2.GetComponent(typeof(MansionDoorScript));
				Mansiondoorscript2.DoorUnlocked = 1;
			}
			var Playerscript  = (PlayerScript)col.gameObject.GetComponent(typeof(PlayerScript));
			Playerscript.CollectCoinsSound.Play();
			Destroy(this.gameObject);
		}
	}
	
	public void Main() {
	}
}
