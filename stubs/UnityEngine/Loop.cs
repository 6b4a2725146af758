// Stand-in for the Unity engine (not Unity itself): the frame loop and the engine's static services
// (time, input, random, screen, levels, player prefs, log). Loop is the stand-in's own entry for the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Loop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        public static int frameCount;

        // Empties the scene and resets time, input, prefs, levels and the random seed.
        public static void Clear()
        {
            objects.Clear(); destroyQueue.Clear(); touching.Clear(); GUI.drawn.Clear();
            frameCount = 0;
            Time.time = 0f; Time.timeScale = 1f; Time.step = 1f / 60f;
            Input.Clear(); PlayerPrefs.DeleteAll(); Random.seed = 0;
            Application.loadedLevel = -1;
            Screen.width = 1024; Screen.height = 768;
        }

        public static void Run(int frames) { for (int i = 0; i < frames; i++) Frame(); }
        public static void RunSeconds(float seconds) { Run((int)Math.Ceiling(seconds / Time.step)); }

        public static void Frame()
        {
            frameCount++;
            Time.deltaTime = Time.step * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.NextFrame();
            foreach (MonoBehaviour b in Running())
                if (!b.started) { b.started = true; StartCoroutineOf(b, Call(b, "Start", null)); }
            // Called once per frame with that frame's delta time, unlike Unity, which calls
            // FixedUpdate zero or more times per frame at its own fixed step.
            foreach (MonoBehaviour b in Running()) Call(b, "FixedUpdate", null);
            foreach (GameObject g in objects.ToArray())
            {
                Rigidbody r = g.running ? g.GetComponent<Rigidbody>() : null;
                if (r != null && !r.isKinematic) g.transform.position += r.velocity * Time.deltaTime;
            }
            foreach (MonoBehaviour b in Running()) Call(b, "Update", null);
            foreach (MonoBehaviour b in Running())
                foreach (Coroutine c in b.coroutines.ToArray()) { c.Step(); if (c.done) b.coroutines.Remove(c); }
            Triggers();
            GUI.drawn.Clear();
            foreach (MonoBehaviour b in Running()) Call(b, "OnGUI", null);
            foreach (GameObject g in objects.ToArray())
                if (g.running && g.animation != null) g.animation.Advance(Time.deltaTime);
            foreach (Object o in destroyQueue.ToArray()) Kill(o);
            destroyQueue.Clear();
        }

        static List<MonoBehaviour> Running()
        {
            return objects.Where(g => g.running).SelectMany(g => g.components.OfType<MonoBehaviour>())
                .Where(b => b.enabled && !b.destroyed).ToList();
        }

        static void StartCoroutineOf(MonoBehaviour b, object result)
        {
            if (result is IEnumerator) b.StartCoroutine((IEnumerator)result);
        }

        static void Triggers()
        {
            var now = new HashSet<(Collider, Collider)>();
            var all = Collider.All().ToList();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                    if ((all[i].isTrigger || all[j].isTrigger) && all[i].gameObject != all[j].gameObject
                        && all[i].Overlaps(all[j], all[i].transform.position))
                        now.Add((all[i], all[j]));
            foreach (var p in now)
                Pair(p, touching.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var p in touching)
                if (!now.Contains(p) && p.Item1.gameObject.running && p.Item2.gameObject.running) Pair(p, "OnTriggerExit");
            touching = now;
        }

        static void Pair((Collider, Collider) p, string message)
        {
            Send(p.Item1.gameObject, message, p.Item2);
            Send(p.Item2.gameObject, message, p.Item1);
        }

        // Sends a message by name to every running behaviour of the object, as Unity's SendMessage.
        internal static void Send(GameObject g, string message, object argument)
        {
            if (!g.running) return;
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
                if (b.enabled && !b.destroyed) Call(b, message, argument);
        }

        static object Call(MonoBehaviour b, string message, object argument)
        {
            MethodInfo m;
            var key = (b.GetType(), message);
            if (!messages.TryGetValue(key, out m))
            {
                for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == message && x.GetParameters().Length <= 1);
                messages[key] = m;
            }
            if (m == null) return null;
            try { return m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument }); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        static void Kill(Object o)
        {
            if (o.destroyed) return;
            o.destroyed = true;
            var g = o as GameObject;
            if (ReferenceEquals(g, null))
            {
                var c = (Component)o;
                c.gameObject.components.Remove(c);
                return;
            }
            foreach (Transform child in g.transform.children.ToArray()) Kill(child.gameObject);
            foreach (Component c in g.components) c.destroyed = true;
            if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
            objects.Remove(g);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1f;
        public static float step = 1f / 60f;    // the stand-in's own: one frame's length before timeScale
    }

    /// <summary>
    /// Members take the values 0 to 8 in order, unlike Unity's KeyCode, whose numeric values
    /// differ.
    /// </summary>
    public enum KeyCode { None, C, E, P, Q, Escape, LeftShift, JoystickButton6, JoystickButton7 }

    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>();
        static HashSet<string> pending = new HashSet<string>(), pressed = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        // The stand-in's own for the host: hold or release a button or key, set an axis.
        public static void Hold(string button) { if (held.Add(button)) pending.Add(button); }
        public static void Release(string button) { held.Remove(button); }
        public static void Hold(KeyCode key) { Hold(key.ToString()); }
        public static void Release(KeyCode key) { held.Remove(key.ToString()); }
        public static void SetAxis(string axis, float value) { axes[axis] = value; }
        internal static void Clear() { held.Clear(); pending.Clear(); pressed.Clear(); axes.Clear(); }
        // A press counts in the next frame, even when released before it.
        internal static void NextFrame()
        {
            pressed = pending;
            pending = new HashSet<string>();
        }

        public static bool GetButton(string name) { return held.Contains(name); }
        public static bool GetButtonDown(string name) { return pressed.Contains(name); }
        public static bool GetKey(KeyCode key) { return held.Contains(key.ToString()); }
        public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key.ToString()); }
        public static float GetAxisRaw(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
        /// <summary>
        /// Returns the raw axis value at once, unlike Unity's GetAxis, which smooths keyboard input
        /// toward that value over several frames.
        /// </summary>
        public static float GetAxis(string name) { return GetAxisRaw(name); }
    }

    public static class Random
    {
        static System.Random generator = new System.Random(0);
        public static int seed { set { generator = new System.Random(value); } }
        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
        /// <summary>
        /// Never returns max, since NextDouble stays below 1, whereas Unity's float Range can
        /// return max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
        public static int RandomRange(int min, int max) { return Range(min, max); }
    }

    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
        public static bool showCursor = true;
    }

    public static class Application
    {
        public static int loadedLevel = -1;
        // There are no scenes: the level asked for is recorded and printed.
        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Console.WriteLine("LoadLevel " + index);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Prefs live only in this dictionary for the life of the process, unlike Unity's
        /// PlayerPrefs, which are saved between runs. Only int values exist here.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static int GetInt(string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
        public static bool HasKey(string key) { return ints.ContainsKey(key); }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        /// <summary>
        /// Draws nothing, unlike Unity, which shows the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored and AddComponent adds nothing extra, unlike Unity, which also adds
        /// the required component when the one asked for is added.
        /// </summary>
        public RequireComponent(Type type) { }
    }
}

namespace Boo.Lang
{
    // Stand-in for the Unity engine: TalkbubbleScript imports this namespace and uses nothing in it.
    internal sealed class Empty { }
}
