/*
 * Stretches the GUITexture over the full screen, centred on its anchor, once at start.
 */
using UnityEngine;

public class HUDFrameScript : MonoBehaviour
{
	public GUITexture Frame;
	public int sWidth;
	public int sHeight;
	
		void Start ()
	{
		sWidth = Screen.width;  
		sHeight = Screen.height;    
		Frame.pixelInset = new Rect (-sWidth / 2, -sHeight / 2, sWidth, sHeight); 
	}
}
