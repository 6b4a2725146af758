/*
 * A spinning battery pickup spawns Sparkles on start and again when the player touches it. It then
 * reports the pickup to DeLoreanControl.Battery and destroys itself.
 */
using UnityEngine;
using System;

[Serializable]
public class BatteryScript : MonoBehaviour
{
    public GameObject DeLoreanControlObject;
    public GameObject Sparkles;
    public virtual void Start()
    {
	UnityEngine.Object.Instantiate(Sparkles, transform.position, Sparkles.transform.rotation);
    }
    public virtual void Update()
    {
	// Rotates one degree per frame, so the spin speed follows the frame rate.
	transform.Rotate(0, 1, 0);
    }
    public virtual void OnTriggerEnter(Collider col)
    {
	if (col.tag == "Player")
	{
	    DeLoreanControl control = (DeLoreanControl) (DeLoreanControlObject.GetComponent(typeof(DeLoreanControl)));
	    control.Battery();
	    UnityEngine.Object.Instantiate(Sparkles, transform.position, Sparkles.transform.rotation);
	    UnityEngine.Object.Destroy(gameObject);
	}
    }
    public virtual void Main() {}
}
