/*
 * A switch that the player presses by entering it while it is armed and its cooldown has run out.
 * A press flips it to its pressed visuals, sends MyNumber to ExperimentScript and clicks.
 * ResetSwitch re-arms it.
 */
using UnityEngine;

[System.Serializable]

public class ExperimentSwitchScript : MonoBehaviour
{
	public GameObject ExperimentObject;
	public int MyNumber;
	public GameObject Schalter1;
	public GameObject Schalter2;
	public GameObject BlitzKugel1;
	public GameObject BlitzKugel2;
	public AudioSource Click;
	/// <summary>
	/// Cooldown timer: presses count only while it is below zero. ResetSwitch sets it to 3 and
	/// Update counts it down, so the switch is blocked for about three seconds.
	/// </summary>
	public float Wait  = -1f;
	
	public void Update()
	{
		if( !(Wait <= 0) )
		{
			Wait-= 1*Time.deltaTime;
		}
	}
	
	public void OnTriggerEnter( Collider col  )
	{
		if( (col.tag == "Player") && (Schalter1.active) && !(Wait >= 0) )
		{
			Schalter1.active = false;
			Schalter2.active = true;
			this.BlitzKugel1.active = false;
			BlitzKugel2.active = true;
			var ExperimentS  = (ExperimentScript)ExperimentObject.GetComponent(typeof(ExperimentScript));
			ExperimentS.NewestEntry = this.MyNumber;
			ExperimentS.CodeEingabe();
			Click.Play();
		}
	}
	
	public void ResetSwitch()
	{
		this.Wait = 3f;
		Schalter1.active = true;
		Schalter2.active = false;
		BlitzKugel1.active = true;
		BlitzKugel2.active = false;
		Debug.Log("Reset");
	}
	
	public void Main() {
	}
	
}
