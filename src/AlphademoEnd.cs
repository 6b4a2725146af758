/*
 * Spins each frame; on player contact it hides Player, shows Endscreen and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class AlphademoEnd : MonoBehaviour {

public GameObject Player;
public GameObject Endscreen;

public void Update () {
	
	transform.Rotate(0, 1.5f, 0);
	
}

public void OnTriggerEnter (Collider col) {

if (col.tag == "Player"){
Player.active = false;
Endscreen.active = true;
Destroy(gameObject);
}
}

}
