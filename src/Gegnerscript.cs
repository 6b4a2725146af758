/*
 * Each enemy drifts along its right axis. If not shot within 1.2 seconds, it plays the manager's
 * Lost sound and vanishes. A hit by an object tagged 80sShot plays Win, adds one to the manager's
 * Score and destroys both enemy and shot.
 */
using UnityEngine;
using System;

[Serializable]
public class Gegnerscript : MonoBehaviour
{
    public float Wait;
    public AudioSource Lost;
    public AudioSource Win;
    public GameObject GameManagementObject;
    public virtual void Start() {}
    public virtual void Update()
    {
	transform.position = transform.position + transform.right * 0.25f * Time.deltaTime;
	// Wait counts seconds up from zero; by 1.2 the enemy has moved 0.25 × 1.2 = 0.3 units.
	Wait += 1f * Time.deltaTime;
	if (Wait > 1.2f)
	{
	    GameManagerScript gameManager = (GameManagerScript) (GameManagementObject.gameObject.GetComponent(typeof(GameManagerScript)));
	    gameManager.Lost.Play();
	    UnityEngine.Object.Destroy(gameObject);
	}
    }
    public virtual void OnTriggerEnter(Collider col)
    {
	if (col.tag == "80sShot")
	{
	    GameManagerScript gameManager = (GameManagerScript) (GameManagementObject.gameObject.GetComponent(typeof(GameManagerScript)));
	    gameManager.Win.Play();
	    gameManager.Score = gameManager.Score + 1;
	    UnityEngine.Object.Destroy(gameObject);
	    UnityEngine.Object.Destroy(col.gameObject);
	}
    }
    public virtual void Main() {}
}
