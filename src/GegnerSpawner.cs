/*
 * Spawns an Enemy at one of three random places about every 2.5 seconds. It hands each spawned
 * Gegnerscript the GameManagementObject so that enemy can reach the manager's Score and sounds.
 */
using UnityEngine;
using System;

[Serializable]
public class GegnerSpawner : MonoBehaviour
{
    public Transform Place1;
    public Transform Place2;
    public Transform Place3;
    public GameObject Enemy;
    public int Mode;
    public float Wait;
    public GameObject GameManagementObject;
    public GegnerSpawner()
    {
	Mode = 1;
	// Wait starts at 10 and falls at 4 per second, so the first spawn comes after 2.5 seconds; it
	// is reset to 10 after each spawn.
	Wait = 10f;
    }
    public virtual void Start() {}
    public virtual void Update()
    {
	Wait -= 4f * Time.deltaTime;
	if (Wait < 0)
	{
	    // Random.Range with int arguments excludes the upper bound, so place is 1, 2 or 3 and one
	    // branch always runs.
	    int place = UnityEngine.Random.Range(1, 4);
	    if (place == 1)
	    {
		GameObject enemy1 = (GameObject) (UnityEngine.Object.Instantiate(Enemy, Place1.position, Place1.rotation));
		Gegnerscript enemyScript1 = (Gegnerscript) (enemy1.gameObject.GetComponent(typeof(Gegnerscript)));
		enemyScript1.GameManagementObject = GameManagementObject;
	    }
	    else if (place == 2)
	    {
		GameObject enemy2 = (GameObject) (UnityEngine.Object.Instantiate(Enemy, Place2.position, Place2.rotation));
		Gegnerscript enemyScript2 = (Gegnerscript) (enemy2.gameObject.GetComponent(typeof(Gegnerscript)));
		enemyScript2.GameManagementObject = GameManagementObject;
	    }
	    else if (place == 3)
	    {
		GameObject enemy3 = (GameObject) (UnityEngine.Object.Instantiate(Enemy, Place3.position, Place3.rotation));
		Gegnerscript enemyScript3 = (Gegnerscript) (enemy3.gameObject.GetComponent(typeof(Gegnerscript)));
		enemyScript3.GameManagementObject = GameManagementObject;
	    }
	    Wait = 10f;
	}
    }
    public virtual void Main() {}
}
