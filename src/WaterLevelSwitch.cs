/*
 * When the player enters, sets the water's target to level 1 or 2 according to NewWaterLevel and
 * swaps the switch objects. WaterLevelSystem then raises the water.
 */
using UnityEngine;

public class WaterLevelSwitch : MonoBehaviour
{
	public GameObject WaterObject;
	public int NewWaterLevel;
	public GameObject Schalter1;
	public GameObject Schalter2;
	public int SavedCameraMode = 2;
	
		void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player") {
			WaterLevelSystem mWater = (WaterLevelSystem)WaterObject.GetComponent (typeof(WaterLevelSystem));    
			// Values other than 1 or 2 leave the water target unchanged.
			if (NewWaterLevel == 1) {
				mWater.CurrentWaterLevel = mWater.WaterLevel1; 
			}
              
			if (NewWaterLevel == 2) {
				mWater.CurrentWaterLevel = mWater.WaterLevel2; 
			}
                       
			// The swap happens whatever NewWaterLevel is.
			Schalter1.active = false;
			Schalter2.active = true;
		}
	}
}
