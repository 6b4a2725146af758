/*
 * Swings the camera's field of view between about 55 and 65 degrees at 3 degrees per second;
 * FoVDir 0 means widening and any other value means narrowing.
 */
using UnityEngine;

[System.Serializable]
public class UnderWaterWobble : MonoBehaviour {

	public Camera MainCameraObject;
	
	public float FoVSlider;
	
	public int FoVDir;
	
	public UnderWaterWobble()
	{
		FoVSlider = 60.0f;
	}
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		if (FoVDir == 0)
		{
			FoVSlider = FoVSlider + 3.0f * Time.deltaTime;
			if (FoVSlider > 65.0f)
			{
				FoVDir = 1;
			}
		}
		else
		{
			FoVSlider = FoVSlider - 3.0f * Time.deltaTime;
			if (FoVSlider < 55.0f)
			{
				FoVDir = 0;
			}
		}
		
		// One full cycle takes about 20 / 3 ≈ 6.7 seconds; starting at 60 and widening, the first
		// turn comes after about 1.7 seconds.
		MainCameraObject.fieldOfView = FoVSlider;
		
	}
	
	public virtual void Main()
	{
	}
}
