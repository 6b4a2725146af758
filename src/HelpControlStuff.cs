/*
 * Pressing P sets the saved ClearedWorlds count back to zero, which the level scripts read to
 * unlock pages.
 */
using System;
using UnityEngine;

[Serializable]
public class HelpControlStuff : MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))
            PlayerPrefs.SetInt("ClearedWorlds", 0);
    }

    public void Main()
    {
    }
}
