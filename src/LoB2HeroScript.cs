/*
 * Patrols back and forth along its right axis. It flips between two sprites for the current
 * direction to animate a walk.
 */
using UnityEngine;
using System;

[Serializable]
public class LoB2HeroScript : MonoBehaviour
{
    /// <summary>
    /// Dir 0 moves along the negative right axis and Dir 1 along the positive; the sprite set in
    /// Start stays until the first animation swap.
    /// </summary>
    public int Dir;
    public GameObject Hero1Right;
    public GameObject Hero2Right;
    public GameObject Hero1Left;
    public GameObject Hero2Left;
    public float Wait;
    public float AnimationWait;
    public int AnimationDir;
    public LoB2HeroScript()
    {
	Wait = 2f;
	AnimationWait = 2f;
    }
    public virtual void Start()
    {
	Hero1Right.active = true;
	Hero2Right.active = false;
	Hero1Left.active = false;
	Hero2Left.active = false;
    }
    public virtual void Update()
    {
	if (Dir == 0)
	{
	    transform.position = transform.position - transform.right * 0.1f * Time.deltaTime;
	    // Wait falls from 2 at 0.4 per second, so each leg lasts 5 seconds and covers 0.1 × 5 =
	    // 0.5 units.
	    Wait -= 0.4f * Time.deltaTime;
	    if (Wait < 0)
	    {
		Wait = 2f;
		Dir = 1;
	    }
	}
	else if (Dir == 1)
	{
	    transform.position = transform.position + transform.right * 0.1f * Time.deltaTime;
	    Wait -= 0.4f * Time.deltaTime;
	    if (Wait < 0)
	    {
		Wait = 2f;
		Dir = 0;
	    }
	}
	// AnimationWait falls from 2 at 20 per second, so the frame flips every 0.1 seconds.
	// AnimationDir chooses which of the two frames for the current Dir comes next.
	AnimationWait -= 20f * Time.deltaTime;
	if (AnimationWait < 0)
	{
	    if (AnimationDir == 0)
	    {
		if (Dir == 1)
		{
		    Hero1Right.active = false;
		    Hero2Right.active = true;
		    Hero1Left.active = false;
		    Hero2Left.active = false;
		}
		else if (Dir == 0)
		{
		    Hero1Right.active = false;
		    Hero2Right.active = false;
		    Hero1Left.active = false;
		    Hero2Left.active = true;
		}
		AnimationDir = 1;
	    }
	    else if (AnimationDir == 1)
	    {
		if (Dir == 1)
		{
		    Hero1Right.active = true;
		    Hero2Right.active = false;
		    Hero1Left.active = false;
		    Hero2Left.active = false;
		}
		else if (Dir == 0)
		{
		    Hero1Right.active = false;
		    Hero2Right.active = false;
		    Hero1Left.active = true;
		    Hero2Left.active = false;
		}
		AnimationDir = 0;
	    }
	    AnimationWait = 2f;
	}
    }
    public virtual void Main() {}
}
