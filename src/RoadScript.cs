/*
 * Scrolls three road pieces toward negative z at 40 units per second. Once Road2 crosses zero, it
 * snaps them back to z 0, 20 and 40 so the road loops.
 */
using UnityEngine;
using System;

[Serializable]
public class RoadScript : MonoBehaviour
{
    public Transform Road1;
    public Transform Road2;
    public Transform Road3;
    public virtual void Update()
    {
	Vector3 road1Position = Road1.position;
	road1Position.z = Road1.position.z - 40f * Time.deltaTime;
	Road1.position = road1Position;
	Vector3 road2Position = Road2.position;
	road2Position.z = Road2.position.z - 40f * Time.deltaTime;
	Road2.position = road2Position;
	Vector3 road3Position = Road3.position;
	road3Position.z = Road3.position.z - 40f * Time.deltaTime;
	Road3.position = road3Position;
	// After a reset Road2 sits at 20, so the loop repeats every 20 / 40 = 0.5 seconds, with Road1
	// and Road3 held 20 units either side.
	if (Road2.position.z < 0)
	{
	    Vector3 resetRoad1 = Road1.position;
	    resetRoad1.z = 0;
	    Road1.position = resetRoad1;
	    Vector3 resetRoad2 = Road2.position;
	    resetRoad2.z = 20f;
	    Road2.position = resetRoad2;
	    Vector3 resetRoad3 = Road3.position;
	    resetRoad3.z = 40f;
	    Road3.position = resetRoad3;
	}
    }
    public virtual void Main() {}
}
