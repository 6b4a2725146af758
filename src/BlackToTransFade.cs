/*
 * Fades a GUI texture from opaque to transparent when the object starts, then activates an
 * optional follow-up object and destroys itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class BlackToTransFade : MonoBehaviour
{
    public GUITexture myGUItexture;
    public GameObject NextmyGUItexture;
    public float TransSpeed = .4F;

    public void Main()
    {
    }

    public System.Collections.IEnumerator Start()
    {
        // Start waits for the whole fade to finish before it activates the next object.
        yield return StartCoroutine(Fade(1.0f, 0.0f, 2.0f));
        if (NextmyGUItexture != null)
            NextmyGUItexture.active = true;
        Destroy(gameObject);
    }

    public System.Collections.IEnumerator Fade(float startLevel, float endLevel, float duration)
    {
        // With the defaults, speed is 0.4 / 2 = 0.2 per second, so the fade takes about five
        // seconds.
        float speed = TransSpeed / duration;
        float t = 0.0f;
        while (t < 1.0f)
        {
            float a = Mathf.Lerp(startLevel, endLevel, t);
            Color c = myGUItexture.color;
            c.a = a;
            myGUItexture.color = c;
            yield return null;
            t += Time.deltaTime * speed;
        }
    }
}
