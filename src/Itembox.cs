/*
 * Spinning pickup: when a collider tagged KartRacer enters, it gives that kart's KartDriver either
 * a speed boost with its boost animation or a timed shield, then spawns a sparkle and switches
 * itself off.
 */
using UnityEngine;

[System.Serializable]
public class Itembox : MonoBehaviour {

	public GameObject CollectSparkle;
	
	public Itembox()
	{
		
	}
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		transform.Rotate(1.5f, 1.5f, 1.5f);
		
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "KartRacer") {
			int result = 0;
			// The upper bound is exclusive, so result is 1 or 2 and each branch is equally likely.
			result = Random.RandomRange(1, 3);
			KartDriver kd = (KartDriver) col.gameObject.GetComponent(typeof(KartDriver));
			if (result == 1) {
				kd.Speed = kd.Speed + 5.0f;
				kd.BoostAnimation.active = true;
				kd.BoostAnimationTimer = 4.0f;
			}
			else if (result == 2) {
				kd.ShieldTimer = 5.0f;
				kd.OwnShield.active = true;
			}
			Instantiate(CollectSparkle, transform.position, transform.rotation);
			// Deactivating rather than destroying lets other code switch the box back on.
			gameObject.active = false;
		}
		
	}
	
	public virtual void Main()
	{
	}
}
