/*
 * Does all its work once, in Start. It sets both gates to rise with Wait 2 and plays their
 * GateSound, hides CameraWinkel, switches CameraScript to Mode 8 and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class Gitteropener : MonoBehaviour
{
	public GameObject Gitter1;

	public GameObject Gitter2;

	public GameObject CameraWinkel;

	public GameObject MainCamObject;

	public virtual void Start()
	{
		// Both gates and MainCamObject must carry these components for the casts and calls below
		// to work.
		Doorgatescript doorgatescript = (Doorgatescript)Gitter1.GetComponent(typeof(Doorgatescript));
		doorgatescript.Mode = 1;
		doorgatescript.Wait = 2f;
		doorgatescript.GateSound.Play();
		Doorgatescript doorgatescript2 = (Doorgatescript)Gitter2.GetComponent(typeof(Doorgatescript));
		doorgatescript2.Mode = 1;
		doorgatescript2.Wait = 2f;
		doorgatescript2.GateSound.Play();
		CameraScript cameraScript = (CameraScript)MainCamObject.GetComponent(typeof(CameraScript));
		CameraWinkel.active = false;
		cameraScript.Mode = 8;
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Update()
	{
	}
}
