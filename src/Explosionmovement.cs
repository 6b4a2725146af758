/*
 * Moves the object toward negative z at 40 units per second, the same speed used by RoadScript and
 * Obstaclethingyscript.
 */
using UnityEngine;
using System;

[Serializable]
public class Explosionmovement : MonoBehaviour
{
    public virtual void Update()
    {
	Vector3 position = transform.position;
	position.z = transform.position.z - 40f * Time.deltaTime;
	transform.position = position;
    }
    public virtual void Main() {}
}
