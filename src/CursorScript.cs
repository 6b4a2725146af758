/*
 * Hides the system mouse cursor once, when the object starts.
 */
using UnityEngine;

public class CursorScript : MonoBehaviour
{
	void Start ()
	{
		Screen.showCursor = false;
	}
}
