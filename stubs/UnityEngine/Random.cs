// Stand-in for the Unity engine: Random, a seedable pseudo-random source.
namespace UnityEngine
{
    public static class Random
    {
        private const int StartSeed = 12345;

        private static System.Random rng = new System.Random(StartSeed);
        private static int currentSeed = StartSeed;

        // Back to the fixed start seed, so runs after a reset repeat the same sequence.
        internal static void ResetStatics()
        {
            InitState(StartSeed);
        }

        public static int seed
        {
            get { return currentSeed; }
            set { InitState(value); }
        }

        public static void InitState(int seed)
        {
            currentSeed = seed;
            rng = new System.Random(seed);
        }

        // 0..1 inclusive.
        public static float value
        {
            get { return (float)(rng.Next(0, 16777217) / 16777216.0); }
        }

        // min..max inclusive.
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        // min..max-1; returns min when max <= min.
        public static int Range(int min, int max)
        {
            if (max <= min)
            {
                return min;
            }
            return rng.Next(min, max);
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                while (true)
                {
                    Vector2 p = new Vector2(Range(-1f, 1f), Range(-1f, 1f));
                    if (p.sqrMagnitude <= 1f)
                    {
                        return p;
                    }
                }
            }
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    Vector3 p = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                    if (p.sqrMagnitude <= 1f)
                    {
                        return p;
                    }
                }
            }
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                while (true)
                {
                    Vector3 p = insideUnitSphere;
                    if (p.sqrMagnitude > 1e-4f)
                    {
                        return p.normalized;
                    }
                }
            }
        }
    }
}
