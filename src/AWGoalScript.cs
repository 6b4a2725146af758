/*
 * Spins the object every frame; any collider entering its trigger hides CurrentLevel and shows
 * NewLevel.
 */
using UnityEngine;

[System.Serializable]
public class AWGoalScript : MonoBehaviour {

	public GameObject CurrentLevel;
	public GameObject NewLevel;


public void Update () {
	
	transform.Rotate(1.5f, 1.5f, 1.5f);
	
}

public void OnTriggerEnter () {
	
	CurrentLevel.active = false;
	NewLevel.active = true;
	
}
}
