/*
 * Collects a four-digit entry from switch presses. When the fourth entry matches "1432", it plays
 * the HankenStein animation; otherwise it resets all four switches.
 */
using UnityEngine;

[System.Serializable]

public class ExperimentScript : MonoBehaviour
{
	public int NewestEntry;
	public int Count;
	public string Code = string.Empty;
	public GameObject Schalter1;
	public GameObject Schalter2;
	public GameObject Schalter3;
	public GameObject Schalter4;
	public GameObject Hankenstein;
	
	public void Start()
	{
	}
	
	public void Update()
	{
	}
	
	public void CodeEingabe()
	{
		// Appends the pressed switch's number as decimal text, so switches numbered 1, 4, 3 and 2
		// pressed in turn build "1432".
		this.Code += this.NewestEntry;
		this.Count++;
		if( this.Count == 4 )
		{
			if( this.Code == "1432" )
			{
				var HankenScript  = (HankenSteinScript)Hankenstein.GetComponent(typeof(HankenSteinScript));
				HankenScript.Itsalive();
			}
			else
			{
				Reset();
			}
		}
	}
	
	/// <summary>
	/// Re-arms every switch, which also starts its three-second block, then clears the entry so the
	/// next press begins a new code.
	/// </summary>
	public void Reset()
	{
		var Schaltersc1  = (ExperimentSwitchScript)Schalter1.GetComponent(typeof(ExperimentSwitchScript));
		Schaltersc1.ResetSwitch();
		var Schaltersc2  = (ExperimentSwitchScript)Schalter2.GetComponent(typeof(ExperimentSwitchScript));
		Schaltersc2.ResetSwitch();
		var Schaltersc3  = (ExperimentSwitchScript)Schalter3.GetComponent(typeof(ExperimentSwitchScript));
		Schaltersc3.ResetSwitch();
		var Schaltersc4  = (ExperimentSwitchScript)Schalter4.GetComponent(typeof(ExperimentSwitchScript));
		Schaltersc4.ResetSwitch();
		this.Code = string.Empty;
		this.Count = 0;
	}
	
	public void Main() {
	}
	
}
