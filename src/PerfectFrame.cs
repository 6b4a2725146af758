/*
 * On the first player contact it sets Time.timeScale to 0.2 and shows Logo. Wait falls by scaled
 * deltaTime, so its one second lasts about five real seconds. Then it hides Logo and restores
 * scale 1, and Mode 2 prevents a repeat.
 */
using UnityEngine;
using System;

[Serializable]
public class PerfectFrame : MonoBehaviour
{
    public int Mode;
    public GameObject Logo;
    private float Wait;
    public PerfectFrame()
    {
	Wait = 1f;
    }
    public virtual void Update()
    {
	if (Mode == 1)
	{
	    Wait -= 1f * Time.deltaTime;
	    if (Wait < 0)
	    {
		Logo.active = false;
		Time.timeScale = 1f;
		Mode = 2;
	    }
	}
    }
    public virtual void OnTriggerEnter(Collider col)
    {
	if (col.tag == "Player" && Mode == 0)
	{
	    Time.timeScale = 0.2f;
	    Mode = 1;
	    Logo.active = true;
	}
    }
    public virtual void Main() {}
}
