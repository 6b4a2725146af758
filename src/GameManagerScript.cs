/*
 * Holds the arcade Score and sounds. StartArcade switches on Shootinator and GegnerSpawner. Once
 * Score exceeds 3, Update calls StopArcade, which turns them off, restores the player, sets camera
 * Mode 3, shows Prize and destroys this manager, so it stops only once.
 */
using UnityEngine;
using System;

[Serializable]
public class GameManagerScript : MonoBehaviour
{
    public int Score;
    public AudioSource Lost;
    public AudioSource Win;
    public GameObject Shootinator;
    public GameObject GegnerSpawner;
    public GameObject ArcadeCam;
    public GameObject PlayerPac;
    public GameObject MaincamPac;
    public GameObject Prize;
    public virtual void Update()
    {
	if (Score > 3) StopArcade();
    }
    public virtual void StartArcade()
    {
	Shootinator.active = true;
	this.GegnerSpawner.active = true;
    }
    public virtual void StopArcade()
    {
	Shootinator.active = false;
	this.GegnerSpawner.active = false;
	PlayerPac.active = true;
	CameraScript cameraScript = (CameraScript) (MaincamPac.GetComponent(typeof(CameraScript)));
	cameraScript.Mode = 3;
	Prize.active = true;
	UnityEngine.Object.Destroy(gameObject);
    }
    public virtual void Main() {}
}
