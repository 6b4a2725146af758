/*
 * Holds a reference to a background music source and does nothing else.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicChannelFade : MonoBehaviour
{
    public AudioSource BGM;

    public void Main()
    {
    }
}
