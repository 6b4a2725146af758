/*
 * Spinning pickup: on player contact it spawns particles, sets the TalkbubbleScript on
 * CaptnsTextBubble to Mode 1, shows BananaHud and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Bananascript : MonoBehaviour {

public GameObject CaptnsTextBubble;
public GameObject Getparticles;
public GameObject BananaHud;



public void Update () {
	
	transform.Rotate(0, 1.5f, 0);
	
}

public void OnTriggerEnter (Collider col) {

if (col.tag == "Player"){

Instantiate(Getparticles, transform.position, transform.rotation);
TalkbubbleScript Captnscript = CaptnsTextBubble.GetComponent(typeof(TalkbubbleScript)) as TalkbubbleScript;
Captnscript.Mode = 1;
BananaHud.active = true;
Destroy(gameObject);}
}
}
