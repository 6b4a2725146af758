/*
 * Keeps a tutorial object until the player presses Left Shift or joystick button 7. It then stores
 * Tutorial = 1 in PlayerPrefs so later starts remove it at once.
 */
using UnityEngine;

public class FocusExplainOnceScript : MonoBehaviour
{
    
		void Start ()
	{
		if (PlayerPrefs.HasKey ("Tutorial")) {
			int Wert = PlayerPrefs.GetInt ("Tutorial");
			if (Wert == 1) {
				Destroy (gameObject);
			}
		}
	}
	
		void Update ()
	{
		if (Input.GetKey (KeyCode.JoystickButton7) || Input.GetKey (KeyCode.LeftShift)) {
			PlayerPrefs.SetInt ("Tutorial", 1);
			Destroy (gameObject);
		}
	}
}
