/*
 * Sizes Frame to cover the screen and shows it only while JoystickButton7, LeftShift or C is held.
 */
using System;
using UnityEngine;

[Serializable]
public class Framescript : MonoBehaviour
{
	public GUITexture Frame;

	public int sWidth;

	public int sHeight;

	public virtual void Start()
	{
		sWidth = Screen.width;
		sHeight = Screen.height;
		// Centers the inset on the texture's position; a 1920x1080 screen gives (-960, -540, 1920,
		// 1080). The screen size is read only once, at Start.
		Frame.pixelInset = new Rect(-sWidth / 2, -sHeight / 2, sWidth, sHeight);
	}

	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.JoystickButton7) || Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.C))
		{
			Frame.active = true;
		}
		else
		{
			Frame.active = false;
		}
	}
}
