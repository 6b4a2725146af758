/*
 * Moves the shot along its negative right axis at 0.55 units per second and destroys it after 0.6
 * seconds, about 0.33 units of travel.
 */
using UnityEngine;
using System;

[Serializable]
public class Shotcontrol : MonoBehaviour
{
    public float Wait;
    public virtual void Start() {}
    public virtual void Update()
    {
	transform.position = transform.position + transform.right * -0.55f * Time.deltaTime;
	Wait += 1f * Time.deltaTime;
	if (Wait > 0.6f)
	{
	    UnityEngine.Object.Destroy(gameObject);
	}
    }
    public virtual void Main() {}
}
