/*
 * On player contact it activates DeLoreanMinigame, deactivates the player and main camera objects,
 * and destroys itself so it triggers only once.
 */
using UnityEngine;
using System;

[Serializable]
public class DeLoreanTriggerScript : MonoBehaviour
{
    public GameObject DeLoreanMinigame;
    public GameObject PlayerPac;
    public GameObject MaincamPac;
    public virtual void OnTriggerEnter(Collider col)
    {
	if (col.tag == "Player")
	{
	    DeLoreanMinigame.active = true;
	    PlayerPac.active = false;
	    MaincamPac.active = false;
	    UnityEngine.Object.Destroy(gameObject);
	}
    }
    public virtual void Main() {}
}
