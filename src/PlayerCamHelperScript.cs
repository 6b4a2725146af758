using UnityEngine;

[System.Serializable]
public class PlayerCamHelperScript : MonoBehaviour {

	public Transform Player;
	
	public PlayerCamHelperScript()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		// This copies only the position, so the helper never takes the player's rotation.
		transform.position = Player.position;
		
	}
	
	public virtual void Main()
	{
	}
}
