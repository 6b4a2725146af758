using System;
using UnityEngine;

[Serializable]
public class FadeScript : MonoBehaviour
{
    public float fadeSpeed = 1.5f;
    public bool sceneStarting;

    public void Start()
    {
        // GUITexture is drawn around its centre, so the inset starts at minus half the screen.
        this.guiTexture.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height); // set the texture to the entire screen size, in case the Editor banner is enabled
        float alpha = .05f;
        Color c = this.guiTexture.color;
        c.a = alpha;
        this.guiTexture.color = c;
    }

    public void Update()
    {
        if (sceneStarting)
            StartScene();
    }

    public virtual void FadeToClear()
    {
        // Lerp the colour of the texture between itself and black.
        this.guiTexture.color = Color.Lerp(this.guiTexture.color, Color.black, fadeSpeed * Time.deltaTime);
    }

    public virtual void StartScene()
    {
        FadeToClear();
        if (!(this.guiTexture.color.a < .75f))
        {
        }
    }

    public void Main()
    {
    }
}
