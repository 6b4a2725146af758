/*
 * Level goal: a Player entering while Mode is 0 slows time to 0.2, shows the end logo and sets
 * Mode 1. Update then waits 1.5 seconds and saves a higher ClearedWorlds value. It restores the
 * time scale, sets Mode 2 and loads a scene.
 */
using UnityEngine;

[System.Serializable]
public class LevelGeschafft : MonoBehaviour {

	public int Mode;
	
	public GameObject EndLogo;
	
	public int Level;
	
	private float Wait;
	
	public LevelGeschafft()
	{
		Wait = 1.5f;
	}
	
	public virtual void Update () {
		transform.Rotate(0f, 1.5f, 0f);
		if (Mode == 1) {
		// Wait uses the scaled deltaTime, so at a time scale of 0.2 the 1.5 seconds last about 7.5
		// real seconds.
		Wait = Wait - 1.0f * Time.deltaTime;
		if (Wait < 0) {
			int CW = PlayerPrefs.GetInt("ClearedWorlds");
			if (Level > CW) {
				PlayerPrefs.SetInt("ClearedWorlds", Level);
			}
			EndLogo.active = false;
			Time.timeScale = 1.0f;
			Mode = 2;
			if (Level == 2) {
				Application.LoadLevel(4);
			}
			else {
				Application.LoadLevel(0);
			}
		}
	}
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") {
			if (Mode == 0) {
				Time.timeScale = 0.2f;
				Mode = 1;
				EndLogo.active = true;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
