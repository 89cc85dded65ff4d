// Stand-in for the Unity engine: Random, a seedable pseudo-random source.
namespace UnityEngine
{
    public static class Random
    {
        private const int StartSeed = 12345;

        private static System.Random rng = new System.Random(StartSeed);

        // Back to the fixed start seed, so runs after a reset (the tests) repeat the same sequence;
        // Primer's start seeds from the clock, as Unity seeds each launch.
        internal static void ResetStatics()
        {
            InitState(StartSeed);
        }

        public static void InitState(int seed)
        {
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
    }
}
