using System;
using System.Reflection;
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

    // Adds the script to the object and fills its empty object, transform and sound fields with objects
    // of their own, as the scene's inspector would; the test sets the fields that matter to it.
    protected static T Wire<T>(GameObject g) where T : Component, new()
    {
        T script = g.AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields())
        {
            if (f.GetValue(script) != null) continue;
            if (f.FieldType == typeof(GameObject)) f.SetValue(script, Prop(f.Name));
            else if (f.FieldType == typeof(Transform)) f.SetValue(script, Make(f.Name).transform);
            else if (f.FieldType == typeof(AudioSource)) f.SetValue(script, Add<AudioSource>(f.Name));
            else if (f.FieldType == typeof(GUITexture)) f.SetValue(script, Add<GUITexture>(f.Name));
            else if (f.FieldType == typeof(GUIStyle)) f.SetValue(script, new GUIStyle());
        }
        return script;
    }

    protected static T Wire<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component, new()
    {
        return Wire<T>(Make(name, x, y, z));
    }

    // A plain scene object that can play clips, be tinted and emit particles.
    protected static GameObject Prop(string name, bool active = true)
    {
        var g = Make(name);
        g.AddComponent<Animation>();
        g.AddComponent<Renderer>();
        g.AddComponent<ParticleEmitter>();
        g.active = active;
        return g;
    }

    // A walker on a CharacterController 1 high, standing above a "Ground" box whose top is at y = 0.5.
    protected static T Walker<T>(string name = "Player") where T : Component, new()
    {
        Floor();
        var controller = Add<CharacterController>(name, 0, 1.1f, 0);
        controller.radius = 0.3f;
        controller.height = 1f;
        controller.tag = "Player";
        return Wire<T>(controller.gameObject);
    }

    protected static PlayerScript Batty() { return Walker<PlayerScript>(); }

    // The main camera following Batty, which cutscenes hand him back to.
    protected static CameraScript Follow(PlayerScript player)
    {
        var camera = Wire<CameraScript>("Main Camera");
        camera.target = player.transform;
        camera.Player = player.gameObject;
        return camera;
    }

    protected static GameObject Floor(float y = 0)
    {
        var ground = Make("Ground", 0, y, 0);
        ground.tag = "Ground";
        Box(ground, 40, 1, 40);
        return ground;
    }

    // A trigger box with the script, as most of the game's pickups, switches and goals are.
    protected static T Trigger<T>(string name, float x = 0, float y = 1, float z = 0) where T : Component, new()
    {
        T script = Wire<T>(name, x, y, z);
        Box(script.gameObject, 1, 1, 1, true);
        return script;
    }

    // Moves the visitor into the place for a frame, then back where it was for another.
    protected static void Visit(Component visitor, Component place)
    {
        Vector3 from = visitor.transform.position;
        visitor.transform.position = place.transform.position;
        Loop.Frame();
        visitor.transform.position = from;
        Loop.Frame();
    }

    // Holds an input for one frame, then releases it.
    protected static void Press(string button) { Input.Hold(button); Loop.Frame(); Input.Release(button); }
    protected static void Press(KeyCode key) { Input.Hold(key); Loop.Frame(); Input.Release(key); }
}
