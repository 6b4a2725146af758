// Stand-in for the Unity engine (not Unity itself): the components that src/ drives. Nothing is drawn
// or heard; each keeps the state the scripts set and read, and animation clips play for their length.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 textureOffset, textureScale = new Vector2(1, 1);   // the stand-in's own, for the host to read
        public void SetTextureOffset(string propertyName, Vector2 offset) { textureOffset = offset; }
        public void SetTextureScale(string propertyName, Vector2 scale) { textureScale = scale; }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        internal override void Cloned() { material = (Material)material.Clone(); }
    }

    public class AnimationState
    {
        public float speed = 1f;
        public float length = 1f;
        public float time;
        public bool loop;               // the stand-in's own: a looping clip never stops by itself
        internal bool playing;
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        internal override void Cloned()
        {
            var old = states;
            states = new Dictionary<string, AnimationState>();
            foreach (var s in old)
                states[s.Key] = new AnimationState { speed = s.Value.speed, length = s.Value.length, loop = s.Value.loop };
        }

        public AnimationState this[string clip]
        {
            get
            {
                AnimationState s;
                if (!states.TryGetValue(clip, out s)) states[clip] = s = new AnimationState();
                return s;
            }
        }
        // Play stops the other clips and starts this one from its beginning unless it already plays, as Unity's does.
        public bool Play(string clip)
        {
            AnimationState a = this[clip];
            foreach (AnimationState s in states.Values) if (s != a) s.playing = false;
            if (!a.playing) a.time = 0f;
            a.playing = true;
            return true;
        }
        public void CrossFade(string clip) { if (!IsPlaying(clip)) Play(clip); }
        public void Stop(string clip) { this[clip].playing = false; }
        public void Stop() { foreach (AnimationState s in states.Values) s.playing = false; }
        public bool IsPlaying(string clip) { return this[clip].playing; }

        internal void Advance(float deltaTime)
        {
            foreach (AnimationState s in states.Values)
            {
                if (!s.playing) continue;
                s.time += deltaTime * s.speed;
                if (!s.loop && (s.time >= s.length || s.time < 0f)) s.playing = false;
            }
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
        public float range = 10f;
    }

    public class Projector : Behaviour
    {
        public float fieldOfView = 60f;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main
        {
            get
            {
                foreach (GameObject g in Loop.objects)
                {
                    Camera camera = g.tag == "MainCamera" && g.running ? g.GetComponent<Camera>() : null;
                    if (camera != null) return camera;
                }
                return null;
            }
        }

        // A plain perspective projection: x and y in pixels from the bottom left, z the depth in front.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float f = Screen.height / 2f / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
            float z = Math.Abs(l.z) < 1e-5f ? 1e-5f : l.z;
            return new Vector3(Screen.width / 2f + l.x / z * f, Screen.height / 2f + l.y / z * f, l.z);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1f;
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;
        public float minEmission, maxEmission;
    }

    public class GUIElement : Behaviour { }

    public class GUITexture : GUIElement
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;
    }

    public class GUIText : GUIElement { }

    public class RectOffset
    {
        public int left, right, top;
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public int fontSize;
        public RectOffset padding = new RectOffset();
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        // The stand-in's own: what each OnGUI drew this frame, for the host to read.
        public static readonly List<KeyValuePair<Rect, string>> drawn = new List<KeyValuePair<Rect, string>>();
        public static void Box(Rect position, string text, GUIStyle style) { drawn.Add(new KeyValuePair<Rect, string>(position, text)); }
    }
}
