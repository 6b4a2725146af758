/*
 * At start, sizes the GUITexture to the full screen with its corner at the anchor.
 */
using UnityEngine;

public class JungleCoinScript : MonoBehaviour
{
	public GUITexture Frame;
	public int sWidth;
	public int sHeight;

		void Start ()
	{
		sWidth = Screen.width;  
		sHeight = Screen.height;    
		Frame.pixelInset = new Rect (0, 0, sWidth, sHeight); 
	}
}
