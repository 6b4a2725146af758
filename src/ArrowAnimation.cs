/*
 * Blinks between two arrow objects by swapping which one is active each time a countdown runs out.
 */
using System;
using UnityEngine;

[Serializable]
public class ArrowAnimation : MonoBehaviour
{
    public GameObject Arrow1;
    public GameObject Arrow2;
    private float Wait = 10;

    public void Start()
    {
    }

    public void Update()
    {
        // The countdown starts at 10 and drops by 10 per second, so the arrows swap about once per
        // second.
        Wait -= 10 * Time.deltaTime;
        if (!(Wait >= 0))
        {
            if (Arrow1.active)
            {
                Arrow1.active = false;
                Arrow2.active = true;
            }
            else if (Arrow2.active)
            {
                Arrow1.active = true;
                Arrow2.active = false;
            }
            Wait = 10;
        }
    }

    public void Main()
    {
    }
}
