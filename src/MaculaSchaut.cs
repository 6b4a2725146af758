/*
 * Turns the object every frame to face the Player transform.
 */
using UnityEngine;

[System.Serializable]

public class MaculaSchaut : MonoBehaviour
{
	public Transform Player;
	
	public void Update()
	{
		this.transform.LookAt(Player);
	}
	
	public void Main() {
	}
	
}
