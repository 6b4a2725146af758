/*
 * Spawns the Obstacle prefab at one of three spawn points on a repeating countdown, but only while
 * the DeLorean's script reports Mode 0.
 */
using System;
using UnityEngine;

[Serializable]
public class ObstacleSpawner : MonoBehaviour
{
    public Transform SpawnPoint1;

    public Transform SpawnPoint2;

    public Transform SpawnPoint3;

    public GameObject Obstacle;

    public GameObject DeLorean;

    public float Wait = 10f;

    public virtual void Update()
    {
        // The countdown runs at twice real time, so a Wait of 10 runs out after about 5 seconds.
        Wait -= 2f * Time.deltaTime;
        if (Wait >= 0)
        {
            return;
        }
        PlayableDeloreanScript deloreanScript = (PlayableDeloreanScript)DeLorean.GetComponent(typeof(PlayableDeloreanScript));
        if (deloreanScript.Mode == 0)
        {
            // Integer Range excludes its upper bound, so this gives 1, 2 or 3.
            int spawnIndex = UnityEngine.Random.Range(1, 4);
            if (spawnIndex == 1)
            {
                UnityEngine.Object.Instantiate(Obstacle, SpawnPoint1.position, Obstacle.transform.rotation);
            }
            else if (spawnIndex == 2)
            {
                UnityEngine.Object.Instantiate(Obstacle, SpawnPoint2.position, Obstacle.transform.rotation);
            }
            else
            {
                if (spawnIndex == 3)
                {
                    UnityEngine.Object.Instantiate(Obstacle, SpawnPoint3.position, Obstacle.transform.rotation);
                }
            }
        }
        // The timer restarts even when nothing spawned because Mode was not 0.
        Wait = 10f;
    }
}
