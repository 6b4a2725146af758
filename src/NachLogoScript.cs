/*
 * On start, activates the fade object and the optional camera, hides the black intro object, then
 * destroys itself so this runs once.
 */
using System;
using UnityEngine;

[Serializable]
public class NachLogoScript : MonoBehaviour
{
    public GameObject IntroBlack;
    public GameObject IntroFade;
    public GameObject Cam1;

    public void Start()
    {
        IntroFade.active = true;
        IntroBlack.active = false;
        if (Cam1 != null)
            Cam1.active = true;
        Destroy(this.gameObject);
    }

    public void Main()
    {
    }
}
