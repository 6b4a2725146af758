/*
 * Spins the object 12.5 degrees per frame around z, so the speed follows the frame rate.
 */
using UnityEngine;
using System;

[Serializable]
public class WheelsScript : MonoBehaviour
{
    public virtual void Update()
    {
	transform.Rotate(0, 0, 12.5f);
    }
    public virtual void Main() {}
}
