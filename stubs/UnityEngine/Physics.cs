// Stand-in for the Unity engine: Physics (gravity, raycasts against collider boxes, the fixed step with
// rigidbody motion and trigger/collision events) and Collision.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Collision
    {
        private readonly Collider m_Collider;
        private readonly Vector3 m_RelativeVelocity;

        internal Collision(Collider other, Vector3 relativeVelocity)
        {
            m_Collider = other;
            m_RelativeVelocity = relativeVelocity;
        }

        public Rigidbody rigidbody
        {
            get { return m_Collider != null ? m_Collider.attachedRigidbody : null; }
        }

        // As in Unity: the hit object's rigidbody's Transform if it has one, else the collider's.
        public Transform transform
        {
            get
            {
                Rigidbody body = rigidbody;
                return body != null ? body.transform : m_Collider.transform;
            }
        }

        public GameObject gameObject
        {
            get { return transform.gameObject; }
        }
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        private static readonly Vector3 StartGravity = new Vector3(0f, -9.81f, 0f);

        private static Vector3 s_Gravity = StartGravity;
        private static HashSet<Pair> s_Touching = new HashSet<Pair>();
        private static readonly HashSet<Pair> s_IgnoredPairs = new HashSet<Pair>();

        internal static void ResetStatics()
        {
            s_Gravity = StartGravity;
            s_Touching = new HashSet<Pair>();
            s_IgnoredPairs.Clear();
        }

        public static Vector3 gravity
        {
            get { return s_Gravity; }
            set { s_Gravity = value; }
        }

        // ---- Raycasts ----

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        }

        // The nearest enabled collider of an active object that the ray enters within maxDistance.
        // A collider that contains the ray's origin is not hit, as in Unity.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (Collider c in Engine.Live<Collider>())
            {
                // Only bit 0 of the mask is checked, so every collider is treated as if it were on
                // the Default layer, whereas Unity tests each collider's own layer against the
                // mask.
                if (!c.enabled || (layerMask & 1) == 0)
                {
                    continue;
                }
                RaycastHit hit;
                if (RaycastCollider(c, ray, maxDistance, out hit) && (!found || hit.distance < hitInfo.distance))
                {
                    hitInfo = hit;
                    found = true;
                }
            }
            return found;
        }

        internal static bool RaycastCollider(Collider c, Ray ray, float maxDistance, out RaycastHit hit)
        {
            hit = new RaycastHit();
            // Each collider is tested as its world axis-aligned bounds, so a sphere, capsule or
            // rotated box is hit on its enclosing box, unlike Unity, which uses the collider's
            // true shape.
            Bounds box = c.bounds;
            float enter;
            float exit;
            if (!box.Slab(ray.origin, ray.direction, out enter, out exit) || enter < 0f || enter > maxDistance)
            {
                return false;
            }
            Vector3 point = ray.GetPoint(enter);
            hit = new RaycastHit(point, EntryNormal(box, point), enter, c);
            return true;
        }

        private static Vector3 EntryNormal(Bounds box, Vector3 point)
        {
            Vector3 local = point - box.center;
            Vector3 ext = box.extents;
            int axis = 0;
            float best = -1f;
            for (int i = 0; i < 3; i++)
            {
                float closeness = ext[i] > 1e-6f ? Math.Abs(local[i]) / ext[i] : 0f;
                if (closeness > best)
                {
                    best = closeness;
                    axis = i;
                }
            }
            Vector3 n = Vector3.zero;
            n[axis] = local[axis] >= 0f ? 1f : -1f;
            return n;
        }

        // ---- The fixed step ----

        // Called by the frame loop every fixed step, after the scripts' FixedUpdate.
        internal static void FixedStep()
        {
            float dt = Time.fixedDeltaTime;
            foreach (Rigidbody body in new List<Rigidbody>(Engine.Live<Rigidbody>()))
            {
                body.Step(dt);
            }
            foreach (Rigidbody2D body in new List<Rigidbody2D>(Engine.Live<Rigidbody2D>()))
            {
                body.Step(dt);
            }
            Detect3D();
            Physics2D.Detect();
        }

        private static void Detect3D()
        {
            List<Shape> shapes = new List<Shape>();
            foreach (Collider c in Engine.Live<Collider>())
            {
                if (!c.enabled)
                {
                    continue;
                }
                Rigidbody body = c.attachedRigidbody;
                // Contacts too are found between these world axis-aligned boxes rather than true
                // shapes. Collider layers are never consulted, whereas Unity skips layer pairs
                // turned off in its collision matrix.
                shapes.Add(new Shape(c, c.bounds, c.isTrigger, body, body != null && !body.isKinematic));
            }
            List<Start> started = new List<Start>();
            s_Touching = FindOverlaps(shapes, false, s_Touching, s_IgnoredPairs, started);
            // Only the Enter messages are sent: pairs that stay in contact or separate get no
            // OnTriggerStay, OnTriggerExit, OnCollisionStay or OnCollisionExit, unlike Unity.
            foreach (Start s in started)
            {
                Collider a = (Collider)s.A.Collider;
                Collider b = (Collider)s.B.Collider;
                if (s.Trigger)
                {
                    Deliver(a, s.A.Body, "OnTriggerEnter", b);
                    Deliver(b, s.B.Body, "OnTriggerEnter", a);
                }
                else
                {
                    Vector3 va = s.A.Body != null ? ((Rigidbody)s.A.Body).velocity : Vector3.zero;
                    Vector3 vb = s.B.Body != null ? ((Rigidbody)s.B.Body).velocity : Vector3.zero;
                    Deliver(a, s.A.Body, "OnCollisionEnter", new Collision(b, va - vb));
                    Deliver(b, s.B.Body, "OnCollisionEnter", new Collision(a, vb - va));
                }
            }
        }

        // ---- Shared by the 3D and 2D passes ----

        internal struct Shape
        {
            public readonly Component Collider;
            public readonly Bounds Box;
            public readonly bool Trigger;
            public readonly Component Body;
            public readonly bool Dynamic;

            public Shape(Component collider, Bounds box, bool trigger, Component body, bool dynamic)
            {
                Collider = collider;
                Box = box;
                Trigger = trigger;
                Body = body;
                Dynamic = dynamic;
            }
        }

        internal struct Start
        {
            public Shape A;
            public Shape B;
            public bool Trigger;
        }

        // An unordered pair of colliders, compared by reference.
        internal struct Pair : IEquatable<Pair>
        {
            private readonly object m_A;
            private readonly object m_B;

            public Pair(object a, object b)
            {
                m_A = a;
                m_B = b;
            }

            public bool Equals(Pair other)
            {
                return (ReferenceEquals(m_A, other.m_A) && ReferenceEquals(m_B, other.m_B))
                    || (ReferenceEquals(m_A, other.m_B) && ReferenceEquals(m_B, other.m_A));
            }

            public override bool Equals(object obj)
            {
                return obj is Pair && Equals((Pair)obj);
            }

            public override int GetHashCode()
            {
                return RuntimeHelpers.GetHashCode(m_A) ^ RuntimeHelpers.GetHashCode(m_B);
            }
        }

        // Pairs that overlap now and may report (a trigger and any rigidbody, or two solids and a
        // non-kinematic rigidbody; not two colliders of one rigidbody); those not in `before` go to
        // `started`. Returns the pairs overlapping now.
        internal static HashSet<Pair> FindOverlaps(List<Shape> shapes, bool flat, HashSet<Pair> before, HashSet<Pair> ignoredPairs, List<Start> started)
        {
            HashSet<Pair> now = new HashSet<Pair>();
            for (int i = 0; i < shapes.Count; i++)
            {
                Shape a = shapes[i];
                for (int j = i + 1; j < shapes.Count; j++)
                {
                    Shape b = shapes[j];
                    if (ReferenceEquals(a.Body, null) && ReferenceEquals(b.Body, null))
                    {
                        continue;
                    }
                    if (ReferenceEquals(a.Body, b.Body))
                    {
                        continue;
                    }
                    bool trigger = a.Trigger || b.Trigger;
                    if (!trigger && !a.Dynamic && !b.Dynamic)
                    {
                        continue;
                    }
                    if (!Overlap(a.Box, b.Box, flat))
                    {
                        continue;
                    }
                    Pair p = new Pair(a.Collider, b.Collider);
                    if (ignoredPairs.Count > 0 && ignoredPairs.Contains(p))
                    {
                        continue;
                    }
                    now.Add(p);
                    if (!before.Contains(p))
                    {
                        started.Add(new Start { A = a, B = b, Trigger = trigger });
                    }
                }
            }
            return now;
        }

        private static bool Overlap(Bounds a, Bounds b, bool flat)
        {
            Vector3 aMin = a.min, aMax = a.max, bMin = b.min, bMax = b.max;
            bool xy = aMin.x <= bMax.x && bMin.x <= aMax.x && aMin.y <= bMax.y && bMin.y <= aMax.y;
            return flat ? xy : xy && aMin.z <= bMax.z && bMin.z <= aMax.z;
        }

        // Sends an event to the collider's object and, if different, to its rigidbody's object, skipping
        // anything destroyed or deactivated by an earlier event of the same step.
        internal static void Deliver(Component collider, Component body, string message, object argument)
        {
            if (collider == null || collider.gameObject == null || !collider.gameObject.activeInHierarchy)
            {
                return;
            }
            GameObject go = collider.gameObject;
            go.SendMessage(message, argument, SendMessageOptions.DontRequireReceiver);
            if (body != null && !ReferenceEquals(body.gameObject, go) && body.gameObject.activeInHierarchy)
            {
                body.gameObject.SendMessage(message, argument, SendMessageOptions.DontRequireReceiver);
            }
        }

        // The component T on this object or the nearest parent that has one (a collider's rigidbody).
        internal static T NaSebiIliRoditelju<T>(Transform t) where T : Component
        {
            for (; t != null; t = t.parent)
            {
                T c = t.GetComponent<T>();
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }

        // The world-space axis-aligned box around a local box (centre, size) of a transform: the centre
        // goes through TransformPoint, the size is scaled by lossyScale and rotated.
        internal static Bounds WorldBox(Transform t, Vector3 center, Vector3 size)
        {
            Vector3 half = Vector3.Scale(size, t.lossyScale) * 0.5f;
            half = new Vector3(Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z));
            Quaternion r = t.rotation;
            Vector3 ax = r * new Vector3(half.x, 0f, 0f);
            Vector3 ay = r * new Vector3(0f, half.y, 0f);
            Vector3 az = r * new Vector3(0f, 0f, half.z);
            Vector3 ext = new Vector3(
                Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x),
                Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y),
                Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
            return new Bounds(t.TransformPoint(center), ext * 2f);
        }
    }
}
