/*
 * Drives the minigame car: horizontal input slides it along x and swaps the wheel objects. Hitting
 * an Obstacle spawns Explosion, removes the obstacle and launches the car into a slow-motion jump
 * on JumpCam until it lands at y 0.
 */
using UnityEngine;
using System;

[Serializable]
public class PlayableDeloreanScript : MonoBehaviour
{
    public GameObject NormalCam;
    public GameObject JumpCam;
    public GameObject RadNormal;
    public GameObject RadRechts;
    public GameObject RadLinks;
    public Transform Body;
    public float Carturn;
    /// <summary>
    /// Mode 0 is driving on the ground and Mode 1 is airborne; steering and wheel swaps run only in
    /// Mode 0.
    /// </summary>
    public int Mode;
    public float JumpGravitaion;
    public AudioSource Wheelsound;
    public AudioSource Enginesound;
    public int PlayedSound;
    public GameObject Explosion;
    public PlayableDeloreanScript()
    {
	JumpGravitaion = 1f;
    }
    public virtual void Update()
    {
	if (Mode == 1)
	{
	    Vector3 jumpPosition = transform.position;
	    jumpPosition.y = transform.position.y + JumpGravitaion * Time.deltaTime;
	    transform.position = jumpPosition;
	    // JumpGravitaion acts as a vertical speed: it is set to 10 on a hit and reduced by 10 per
	    // second, so the car rises for about one scaled second before falling.
	    JumpGravitaion -= 10f * Time.deltaTime;
	    // Carturn keeps the sign of the last steering input, so the body spins the way the car was
	    // last turning while it is airborne.
	    Body.Rotate(0, 0, Carturn);
	    if (transform.position.y < 0)
	    {
		Mode = 0;
		Vector3 groundPosition = transform.position;
		groundPosition.y = 0;
		transform.position = groundPosition;
		Time.timeScale = 1f;
		NormalCam.active = true;
		JumpCam.active = false;
		Quaternion bodyRotation = Body.rotation;
		bodyRotation.z = 0;
		Body.rotation = bodyRotation;
		Enginesound.audio.pitch = 2f;
	    }
	}
	float horizontal = Input.GetAxisRaw("Horizontal");
	if (horizontal > 0.1f && Mode == 0)
	{
	    Vector3 rightPosition = transform.position;
	    rightPosition.x = transform.position.x + 5f * Time.deltaTime;
	    transform.position = rightPosition;
	    Carturn = -0.63f;
	    RadNormal.active = false;
	    RadRechts.active = true;
	    RadLinks.active = false;
	    // PlayedSound records the current steering direction, so Wheelsound plays once per new
	    // direction rather than every frame.
	    if (PlayedSound != 1) Wheelsound.Play();
	    PlayedSound = 1;
	}
	else if (horizontal < -0.1f && Mode == 0)
	{
	    Vector3 leftPosition = transform.position;
	    leftPosition.x = transform.position.x - 5f * Time.deltaTime;
	    transform.position = leftPosition;
	    Carturn = 0.63f;
	    RadNormal.active = false;
	    RadRechts.active = false;
	    RadLinks.active = true;
	    if (PlayedSound != 2) Wheelsound.Play();
	    PlayedSound = 2;
	}
	else if (Mode == 0)
	{
	    RadNormal.active = true;
	    RadRechts.active = false;
	    RadLinks.active = false;
	    PlayedSound = 0;
	}
    }
    public virtual void OnTriggerEnter(Collider col)
    {
	if (col.tag == "Obstacle")
	{
	    UnityEngine.Object.Instantiate(Explosion, col.transform.position, Explosion.transform.rotation);
	    UnityEngine.Object.Destroy(col.gameObject);
	    JumpGravitaion = 10f;
	    NormalCam.active = false;
	    JumpCam.active = true;
	    Mode = 1;
	    // The jump runs at time scale 0.2 with engine pitch 0.3; landing restores scale 1 and
	    // pitch 2.
	    Time.timeScale = 0.2f;
	    Enginesound.audio.pitch = 0.3f;
	}
    }
    public virtual void Main() {}
}
