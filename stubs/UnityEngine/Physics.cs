// Stand-in for the Unity engine (not Unity itself): plain physics. Colliders are axis-aligned boxes;
// raycasts and linecasts hit the nearest box; the CharacterController moves axis by axis and stops at boxes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;
        public Rigidbody attachedRigidbody { get { return rigidbody; } }

        internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
        internal virtual Vector3 LocalSize { get { return Vector3.one; } }

        // The world box: centre and half size, following position and scale, not rotation.
        internal void Box(Vector3 position, out Vector3 min, out Vector3 max)
        {
            Vector3 s = transform.lossyScale;
            Vector3 c = position + Vector3.Scale(s, LocalCenter);
            Vector3 h = Vector3.Scale(s, LocalSize) / 2f;
            h = new Vector3(Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z));
            min = c - h; max = c + h;
        }
        internal bool Overlaps(Collider o, Vector3 position)
        {
            Vector3 a0, a1, b0, b1;
            Box(position, out a0, out a1);
            o.Box(o.transform.position, out b0, out b1);
            return a0.x < b1.x && a1.x > b0.x && a0.y < b1.y && a1.y > b0.y && a0.z < b1.z && a1.z > b0.z;
        }

        internal static IEnumerable<Collider> All()
        {
            foreach (GameObject g in Loop.objects.ToArray())
                if (g.running)
                    foreach (Component c in g.components)
                        if (c is Collider && !c.destroyed && ((Collider)c).enabled) yield return (Collider)c;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal override Vector3 LocalCenter { get { return center; } }
        internal override Vector3 LocalSize { get { return size; } }
    }

    [Flags]
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public class CharacterController : Collider
    {
        public float radius = 0.5f;
        public float height = 2f;
        public Vector3 center;
        CollisionFlags collisionFlags;
        internal override Vector3 LocalCenter { get { return center; } }
        /// <summary>
        /// Unity's CharacterController is a capsule; this stub uses a box radius * 2 wide and
        /// height tall, so its corners collide where a capsule would slip past.
        /// </summary>
        internal override Vector3 LocalSize { get { return new Vector3(radius * 2f, height, radius * 2f); } }

        // Moves axis by axis; a step that would enter a box, or go deeper into one, is dropped and reported.
        public CollisionFlags Move(Vector3 motion)
        {
            collisionFlags = CollisionFlags.None;
            for (int axis = 0; axis < 3; axis++)
            {
                if (motion[axis] == 0f) continue;
                Vector3 from = transform.position, to = from;
                to[axis] += motion[axis];
                foreach (Collider c in All())
                {
                    if (c.isTrigger || c.gameObject == gameObject || !Overlaps(c, to)) continue;
                    if (Overlaps(c, from) && (c.transform.position[axis] - from[axis]) * motion[axis] <= 0) continue;
                    // Unity moves the controller up to the contact point and slides it along the
                    // surface. Here the whole step on this axis is discarded, so a gap up to the
                    // step length can remain.
                    to = from;
                    collisionFlags |= axis != 1 ? CollisionFlags.Sides : motion.y < 0 ? CollisionFlags.Below : CollisionFlags.Above;
                    Loop.Send(gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = c, moveDirection = motion.normalized });
                    break;
                }
                transform.position = to;
            }
            return collisionFlags;
        }
        public bool SimpleMove(Vector3 speed)
        {
            // Unity's SimpleMove ignores the y part of the speed and applies gravity itself. This
            // stub passes the speed on unchanged, adds no gravity, and returns true only when a
            // downward step was blocked.
            return (Move(speed * Time.deltaTime) & CollisionFlags.Below) != 0;
        }
    }

    public class ControllerColliderHit
    {
        public Collider collider;
        public Vector3 moveDirection;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 normal;
        internal float distance;
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~4;   // all but Ignore Raycast (layer 2)

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            Vector3 d = direction.normalized;
            foreach (Collider c in All(layerMask))
            {
                Vector3 min, max, normal = Vector3.zero;
                c.Box(c.transform.position, out min, out max);
                float near = float.MinValue, far = float.MaxValue;
                bool inside = true, miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    if (origin[i] < min[i] || origin[i] > max[i]) inside = false;
                    if (Math.Abs(d[i]) < 1e-7f) { miss = origin[i] < min[i] || origin[i] > max[i]; continue; }
                    float t1 = (min[i] - origin[i]) / d[i], t2 = (max[i] - origin[i]) / d[i];
                    if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
                    if (t1 > near) { near = t1; normal = Vector3.zero; normal[i] = d[i] > 0 ? -1f : 1f; }
                    far = Math.Min(far, t2);
                    if (near > far) miss = true;
                }
                if (miss || inside || near < 0 || near > distance || near >= hitInfo.distance) continue;
                hitInfo = new RaycastHit { collider = c, normal = normal, distance = near };
            }
            return hitInfo.collider != null;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            return Raycast(origin, direction, out hitInfo, distance, DefaultRaycastLayers);
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask)
        {
            RaycastHit hit;
            return Raycast(origin, direction, out hit, distance, layerMask);
        }
        public static bool Linecast(Vector3 start, Vector3 end, int layerMask)
        {
            return Raycast(start, end - start, Vector3.Distance(start, end), layerMask);
        }

        static IEnumerable<Collider> All(int layerMask)
        {
            foreach (Collider c in Collider.All())
                if ((layerMask & 1 << c.gameObject.layer) != 0) yield return c;
        }
    }
}
