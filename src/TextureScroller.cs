/*
 * Scrolls the main texture by setting its offset from total elapsed time, so the offset depends
 * only on Time.time and does not build up frame by frame.
 */
using UnityEngine;

[System.Serializable]
public class TextureScroller : MonoBehaviour {

	public float ScrollSpeedX;
	
	public float ScrollSpeedZ;
	
	public TextureScroller()
	{
		ScrollSpeedX = 1.0f;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	float SpeedX = Time.time * -(ScrollSpeedX);
	float SpeedZ = Time.time * -(ScrollSpeedZ);
	
	// The speeds are swapped: the Z speed drives the horizontal (U) offset and the X speed the
	// vertical (V) offset.
	renderer.material.SetTextureOffset("_MainTex", new Vector2(SpeedZ, SpeedX));

	}
	
	public virtual void Main()
	{
	}
}
