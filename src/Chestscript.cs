/*
 * Opens the chest once when the player touches it and shows Lichtschein. Update then waits until
 * the Open animation stops before it activates Armorpiece and destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class Chestscript : MonoBehaviour
{
	public GameObject Armorpiece;

	public GameObject Chest;

	public GameObject Lichtschein;

	public int Mode;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Mode == 1 && !Chest.animation.IsPlaying("Open"))
		{
			Armorpiece.active = true;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player" && Mode == 0)
		{
			Chest.animation.Play("Open");
			Lichtschein.active = true;
			Mode = 1;
		}
	}
}
