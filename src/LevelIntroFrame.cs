/*
 * A full-screen intro frame that grows 30 scale units per second on x and y and removes itself
 * once the y scale passes 40. From a scale of 1 that takes about 1.3 seconds.
 */
using UnityEngine;

public class LevelIntroFrame : MonoBehaviour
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
	
		void Update ()
	{
		Vector3 scale = transform.localScale;
		scale.x = transform.localScale.x + 30 * Time.deltaTime;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.y = transform.localScale.y + 30 * Time.deltaTime;
		transform.localScale = scale;
		if (transform.localScale.y > 40) {
			Destroy (gameObject);
		}
	}
}
