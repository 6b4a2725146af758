/*
 * Steps through a title screen and then an info screen on each Jump press. The second press hides
 * the info, activates the player, sets the camera script's Mode to 2 and deactivates this object.
 */
using System;
using UnityEngine;

[Serializable]
public class GameBeginning : MonoBehaviour
{
    public GUITexture Title;
    public GUITexture InfoText;
    public int Mode;
    public GameObject Player;
    public GameObject CameraObject;
    public int sWidth;
    public int sHeight;

    public void Start()
    {
        sWidth = Screen.width;
        sHeight = Screen.height;
        // Shifting by half the screen makes the title cover the whole screen around its anchor.
        Title.pixelInset = new Rect(0 - sWidth / 2, 0 - sHeight / 2, sWidth, sHeight);
    }

    public void Update()
    {
        // Only Mode 0 or 1 reacts to Jump; any other Mode ignores it.
        if (Input.GetButtonDown("Jump"))
            if (Mode == 0)
            {
                Title.active = false;
                InfoText.active = true;
                Mode = 1;
            }
            else if (Mode == 1)
            {
                InfoText.active = false;
                Player.active = true;
                CameraScript Camera = (CameraScript)CameraObject.GetComponent(typeof(CameraScript));
                Camera.Mode = 2;
                this.gameObject.active = false;
            }
    }

    public void Main()
    {
    }
}
