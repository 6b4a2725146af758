using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene of the stand-in and builds the objects it needs, as a scene would.
public abstract class Scene
{
    protected Scene() { Loop.Clear(); }

    protected static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    protected static T Add<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component, new()
    {
        return Make(name, x, y, z).AddComponent<T>();
    }

    protected static BoxCollider Box(GameObject g, float sx, float sy, float sz, bool trigger = false)
    {
        var box = g.AddComponent<BoxCollider>();
        box.size = new Vector3(sx, sy, sz);
        box.isTrigger = trigger;
        return box;
    }

    // Holds an input for one frame, then releases it.
    protected static void Press(string button) { Input.Hold(button); Loop.Frame(); Input.Release(button); }
    protected static void Press(KeyCode key) { Input.Hold(key); Loop.Frame(); Input.Release(key); }
}
