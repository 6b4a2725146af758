/*
 * Waits for Jump or Fire1, then activates the arrow animation object and destroys itself, so it
 * acts only once.
 */
using System;
using UnityEngine;

[Serializable]
public class StartButtonScript : MonoBehaviour
{
    public GameObject AnimationArrows;

    public void Update()
    {
        if (Input.GetButtonDown("Jump") || Input.GetButtonDown("Fire1"))
        {
            AnimationArrows.active = true;
            Destroy(this.gameObject);
        }
    }

    public void Main()
    {
    }
}
