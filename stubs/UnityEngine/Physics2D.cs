// Stand-in for the Unity engine: Physics2D (2D gravity, pairs of colliders set to ignore each other, 2D trigger events).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics2D
    {
        private static readonly Vector2 StartGravity = new Vector2(0f, -9.81f);

        private static Vector2 s_Gravity = StartGravity;
        private static HashSet<Physics.Pair> s_Touching = new HashSet<Physics.Pair>();
        private static readonly HashSet<Physics.Pair> s_IgnoredPairs = new HashSet<Physics.Pair>();

        internal static void ResetStatics()
        {
            s_Gravity = StartGravity;
            s_Touching = new HashSet<Physics.Pair>();
            s_IgnoredPairs.Clear();
        }

        public static Vector2 gravity
        {
            get { return s_Gravity; }
            set { s_Gravity = value; }
        }

        // The two colliders no longer (or, with ignore false, again) report to each other.
        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2, bool ignore = true)
        {
            Physics.Pair p = new Physics.Pair(collider1, collider2);
            if (ignore)
            {
                s_IgnoredPairs.Add(p);
            }
            else
            {
                s_IgnoredPairs.Remove(p);
            }
        }

        // 2D overlaps (x/y only) after the bodies moved; OnTriggerEnter2D(Collider2D) to both sides
        // of each pair that starts to overlap. Two solid colliders send nothing (the scripts use no
        // 2D collision events).
        internal static void Detect()
        {
            List<Physics.Shape> shapes = new List<Physics.Shape>();
            foreach (Collider2D c in Engine.Live<Collider2D>())
            {
                if (!c.enabled)
                {
                    continue;
                }
                Rigidbody2D body = c.attachedRigidbody;
                shapes.Add(new Physics.Shape(c, c.bounds, c.isTrigger, body, body != null && !body.isKinematic));
            }
            List<Physics.Start> started = new List<Physics.Start>();
            s_Touching = Physics.FindOverlaps(shapes, true, s_Touching, s_IgnoredPairs, started);
            foreach (Physics.Start s in started)
            {
                if (s.Trigger)
                {
                    Physics.Deliver(s.A.Collider, s.A.Body, "OnTriggerEnter2D", s.B.Collider);
                    Physics.Deliver(s.B.Collider, s.B.Body, "OnTriggerEnter2D", s.A.Collider);
                }
            }
        }
    }
}
