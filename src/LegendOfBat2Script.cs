/*
 * Runs a minigame where a button press makes this object dive down and climb back. It gains points
 * on LoB2MoneyBag objects and loses them on LoB2Hero. Passing 3 points calls Victory, which
 * restores the player, shows Prize, sets camera Mode 3 and destroys this object.
 */
using UnityEngine;
using System;

[Serializable]
public class LegendOfBat2Script : MonoBehaviour
{
    public GameObject MainCam;
    public GameObject Prize;
    public GameObject PlayerPac;
    public GameObject Bat1Sprite;
    public GameObject Bat2Sprite;
    public int Points;
    /// <summary>
    /// DiveMode is 0 when idle, 1 while descending and 2 while rising; a press starts a dive only
    /// from 0.
    /// </summary>
    public int DiveMode;
    public float Wait;
    public AudioSource JumpSound;
    public AudioSource PointSound;
    public AudioSource HitSound;
    public LegendOfBat2Script()
    {
	Wait = 2f;
    }
    public virtual void Start()
    {
	Bat2Sprite.active = false;
    }
    public virtual void Update()
    {
	if (Input.GetButtonDown("Jump") || Input.GetButtonDown("Fire1") || Input.GetKeyDown(KeyCode.JoystickButton6))
	{
	    if (DiveMode == 0)
	    {
		JumpSound.Play();
		DiveMode = 1;
		Wait = 2f;
		Bat1Sprite.active = false;
		Bat2Sprite.active = true;
	    }
	}
	if (DiveMode == 1)
	{
	    Vector3 position = transform.position;
	    position.y = transform.position.y - 1f * Time.deltaTime;
	    transform.position = position;
	    // Wait falls from 2 at 6 per second, so each phase lasts about 0.33 seconds and moves
	    // about 0.33 units.
	    Wait -= 6f * Time.deltaTime;
	    if (Wait < 0)
	    {
		Wait = 2f;
		DiveMode = 2;
	    }
	}
	else if (DiveMode == 2)
	{
	    Vector3 position = transform.position;
	    position.y = transform.position.y + 1f * Time.deltaTime;
	    transform.position = position;
	    Wait -= 6f * Time.deltaTime;
	    if (Wait < 0)
	    {
		DiveMode = 0;
		Bat1Sprite.active = true;
		Bat2Sprite.active = false;
	    }
	}
    }
    public virtual void OnTriggerEnter(Collider col)
    {
	if (col.tag == "LoB2MoneyBag")
	{
	    PointSound.Play();
	    Points++;
	    // Hero hits can push Points below zero, so Victory fires on whichever bag first brings
	    // Points to 4.
	    if (Points > 3) Victory();
	    Debug.Log("Money!");
	}
	if (col.tag == "LoB2Hero")
	{
	    HitSound.Play();
	    Points--;
	    Debug.Log("Hero!");
	}
    }
    public virtual void Victory()
    {
	PlayerPac.active = true;
	Prize.active = true;
	CameraScript cameraScript = (CameraScript) (MainCam.GetComponent(typeof(CameraScript)));
	cameraScript.Mode = 3;
	UnityEngine.Object.Destroy(gameObject);
    }
    public virtual void Main() {}
}
