// Stand-in for the Unity engine: the simulated clock that the host's frames advance.
namespace UnityEngine
{
    public static class Time
    {
        internal static float vreme;
        internal static float delta;
        internal static float skala = 1f;
        internal static float realno;
        internal static float odUcitavanja;
        internal static float fiksniAkumulator;
        internal static bool uFiksnom;
        internal static int brojKadra;
        static float fiksnaDelta = 0.02f;

        internal static void ResetStatics()
        {
            vreme = 0f;
            delta = 0f;
            skala = 1f;
            realno = 0f;
            odUcitavanja = 0f;
            fiksniAkumulator = 0f;
            uFiksnom = false;
            brojKadra = 0;
            fiksnaDelta = 0.02f;
        }

        internal static void Napreduj(float dt)
        {
            brojKadra++;
            realno += dt;
            delta = dt * skala;
            vreme += delta;
            odUcitavanja += delta;
        }

        /// <summary>
        /// Unlike Unity, which gives Time.fixedTime here when called inside FixedUpdate, this stub
        /// gives the frame clock even while uFiksnom is set.
        /// </summary>
        public static float time
        {
            get { return vreme; }
        }

        public static float deltaTime
        {
            get { return uFiksnom ? fiksnaDelta : delta; }
        }

        public static float fixedDeltaTime
        {
            get { return fiksnaDelta; }
            set { fiksnaDelta = value; }
        }

        public static float timeScale
        {
            get { return skala; }
            set { skala = value < 0f ? 0f : value; }
        }

        public static float realtimeSinceStartup
        {
            get { return realno; }
        }

        public static float timeSinceLevelLoad
        {
            get { return odUcitavanja; }
        }
    }
}
