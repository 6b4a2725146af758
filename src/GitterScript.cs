/*
 * When an object named Bally enters the trigger, spawns a pop effect at both objects, then
 * destroys this object and the parent of the one that entered.
 */
using UnityEngine;

[System.Serializable]
public class GitterScript : MonoBehaviour {

	public GameObject PopEffect;
	
	public GitterScript()
	{
		
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "Bally") {
			Instantiate(PopEffect, transform.position, transform.rotation);
			Instantiate(PopEffect, col.transform.position, col.transform.rotation);
			Destroy(col.transform.parent.gameObject);
			Destroy(gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
}
