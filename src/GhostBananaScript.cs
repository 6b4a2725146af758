/*
 * Walks a ghost around a loop of four checkpoints. While walking, it sends a touching player back
 * to a reset point and moves the camera there. Touching a Lichtschein-tagged object calls Vanish,
 * which switches Mode from 0 to 1, and Update then shrinks the ghost away and replaces it with
 * sparkles.
 */
using UnityEngine;

[System.Serializable]

public class GhostBananaScript : MonoBehaviour
{
	public Transform AktuellerChekpoint;
	public Transform CheckPoint1;
	public Transform CheckPoint2;
	public Transform CheckPoint3;
	public Transform CheckPoint4;
	public GameObject GhostBanananimation;
	public GameObject CameraObject;
	
	public Transform Reseter;
	public Transform Player;
	public GameObject Sparkles;
	public Transform Resetcampoint;
	
	public AudioSource VanishSound;
	
	public int Mode;
	
	public void Start()
	{
		GhostBanananimation.animation["Walk"].speed = 0.45f;
	}
	
	public void Update()
	{
		if( this.Mode == 0 )
		{
			// Faces the current checkpoint and clears the quaternion's x and z so that only
			// turning about the vertical axis remains. It then advances one unit per second.
			this.transform.LookAt(AktuellerChekpoint);
			var rotation = transform.rotation;
			rotation.x = 0;
			transform.rotation = rotation;
			rotation = transform.rotation;
			rotation.z = 0;
			transform.rotation = rotation;
			this.transform.position += this.transform.forward * Time.deltaTime;
		}
		else if( this.Mode == 1 )
		{
			// Shrinks every axis by 10 per second; from scale 1, x goes negative after about a
			// tenth of a second and the ghost is destroyed.
			var scale = transform.localScale;
			scale.x = this.transform.localScale.x - 10f*Time.deltaTime;
			transform.localScale = scale;
			scale = transform.localScale;
			scale.y = this.transform.localScale.y - 10f*Time.deltaTime;
			transform.localScale = scale;
			scale = transform.localScale;
			scale.z = this.transform.localScale.z - 10f*Time.deltaTime;
			transform.localScale = scale;
			if( !(this.transform.localScale.x >= 0) )
			{
				Instantiate(Sparkles, this.transform.position, this.transform.rotation);
				Destroy(this.gameObject);
			}
		}
	}
	
	public void OnTriggerEnter( Collider col  )
	{
		if( col.tag == "Player" && this.Mode == 0 )
		{
			Player.position = Reseter.position;
			Instantiate(Sparkles, Player.position, Player.rotation);
			var Camscripte  = (CameraScript)CameraObject.GetComponent(typeof(CameraScript));
			Camscripte.Mode = 9;
			CameraObject.transform.position = Resetcampoint.position;
			Camscripte.CurrentCamPoint = Resetcampoint;
		}
		if( col.tag == "Lichtschein" && this.Mode == 0 )
		{
			this.Vanish();
		}
		// The target advances only when the touched checkpoint is the current one, cycling 1 to 2
		// to 3 to 4 and back to 1, so brushing another checkpoint skips nothing.
		if( col.tag == "GhostCheckpoint" )
		{
			if( col.name == "Checkpoint1" && this.AktuellerChekpoint == this.CheckPoint1 )
			{
				this.AktuellerChekpoint = CheckPoint2;
			}
			else if( col.name == "Checkpoint2" && this.AktuellerChekpoint == this.CheckPoint2 )
			{
				this.AktuellerChekpoint = CheckPoint3;
			}
			else if( col.name == "Checkpoint3" && this.AktuellerChekpoint == this.CheckPoint3 )
			{
				this.AktuellerChekpoint = CheckPoint4;
			}
			else if( col.name == "Checkpoint4" && this.AktuellerChekpoint == this.CheckPoint4 )
			{
				this.AktuellerChekpoint = CheckPoint1;
			}
		}
	}
	
	public void Vanish()
	{
		VanishSound.Play();
		GhostBanananimation.animation.Play("Vanishing");
		this.Mode = 1;
	}
	
	public void Main() {
	}
}
