/*
 * Controls the arcade shooter: a fire input spawns ShotObject at the player, limited by a
 * cooldown. Vertical input steps the player one slot per tap between Place1, Place2 and Place3.
 */
using UnityEngine;
using System;

[Serializable]
public class Playercontrol : MonoBehaviour
{
    public Transform Place1;
    public Transform Place2;
    public Transform Place3;
    public GameObject ShotObject;
    public int Mode;
    public int Tapped;
    public float CoolDown;
    public Playercontrol()
    {
	Mode = 1;
    }
    public virtual void Start() {}
    public virtual void Update()
    {
	// A shot needs Mode 1 and CoolDown at or below zero; any of the three buttons fires.
	if (Input.GetButtonDown("Jump") && Mode == 1 && CoolDown <= 0 || Input.GetButtonDown("Fire1") && Mode == 1 && CoolDown <= 0 || Input.GetKeyDown(KeyCode.JoystickButton6) && Mode == 1 && CoolDown <= 0)
	{
	    UnityEngine.Object.Instantiate(ShotObject, transform.position, transform.rotation);
	    // CoolDown of 4, falling at 10 per second, allows one shot every 0.4 seconds.
	    CoolDown = 4f;
	}
	if (CoolDown > 0)
	{
	    CoolDown -= 10f * Time.deltaTime;
	}
	float vertical = Input.GetAxisRaw("Vertical");
	// Tapped blocks repeated moves while the stick is held; it clears only once the axis is back
	// within 0.1 of zero.
	if (vertical < -0.1f && Tapped == 0 && Mode == 1)
	{
	    // Moves compare exact positions, so the player must already sit exactly on a place for a
	    // step to happen.
	    if (transform.position == Place1.position)
	    {
		transform.position = Place2.position;
	    }
	    else if (transform.position == Place2.position)
	    {
		transform.position = Place3.position;
	    }
	    Tapped = 1;
	}
	else if (vertical > 0.1f && Tapped == 0 && Mode == 1)
	{
	    if (transform.position != Place1.position)
	    {
		if (transform.position == Place2.position)
		{
		    transform.position = Place1.position;
		}
		else if (transform.position == Place3.position)
		{
		    transform.position = Place2.position;
		}
	    }
	    Tapped = 1;
	}
	else if (Mathf.Abs(vertical) <= 0.1f)
	{
	    Tapped = 0;
	}
    }
    public virtual void Main() {}
}
