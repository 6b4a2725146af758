/*
 * Once the player enters while Schwert, Shield and Mutze are all active, slides DungeonDoor along
 * +z at one unit per second until Wait reaches 1.7. It then destroys this object, not the door.
 */
using System;
using UnityEngine;

[Serializable]
public class DungeonOpenScript : MonoBehaviour
{
	public Transform DungeonDoor;

	public float Wait;

	public int Mode;

	public GameObject Schwert;

	public GameObject Shield;

	public GameObject Mutze;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Mode == 1)
		{
			Wait += 1f * Time.deltaTime;
			if (!(Wait >= 1.7f))
			{
				Vector3 position = DungeonDoor.position;
				position.z = DungeonDoor.position.z + 1f * Time.deltaTime;
				DungeonDoor.position = position;
			}
			else
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player" && Mode == 0 && Schwert.active && Shield.active && Mutze.active)
		{
			Mode = 1;
		}
	}
}
