/*
 * Spawns Appearparticles on start and, if enabled, spins. When the player touches it, it raises
 * the player's quest number, plays the coin sound, spawns a sparkle and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class AdventureObject : MonoBehaviour {

public GameObject Appearparticles;
public GameObject CollectSparkle;
public int spin;



public void Start () {

	Instantiate(Appearparticles, transform.position, transform.rotation);
	
}

public void Update () {
	
	// Only the value 1 turns spinning on.
	if(spin == 1){transform.Rotate(0, 1.5f, 0);}
	
}

public void OnTriggerEnter (Collider col) {
	
	if (col.tag == "Player"){
	
	var Player =  col.gameObject.GetComponent(typeof(PlayerScript)) as PlayerScript;
	Player.PlayerQuestNumber += 1;
	
	Player.CollectCoinsSound.Play();
	
	Instantiate(CollectSparkle, transform.position, transform.rotation);
	
	Destroy(gameObject);
	
	}
}
}
