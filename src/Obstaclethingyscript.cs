/*
 * Scrolls the obstacle toward negative z at 40 units per second and destroys it once z drops below
 * -60.
 */
using UnityEngine;
using System;

[Serializable]
public class Obstaclethingyscript : MonoBehaviour
{
    public virtual void Update()
    {
	Vector3 position = transform.position;
	position.z = transform.position.z - 40f * Time.deltaTime;
	transform.position = position;
	if (transform.position.z < -60)
	{
	    UnityEngine.Object.Destroy(gameObject);
	}
    }
    public virtual void Main() {}
}
