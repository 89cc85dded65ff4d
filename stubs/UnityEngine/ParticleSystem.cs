// Stand-in for the Unity engine: ParticleSystem (play state and a count of emitted particles) and Gradient.
namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        // Particles asked for by Emit, for the host and tests to read.
        internal int emitted;

        public Color startColor = Color.white;

        public void Play()
        {
        }

        public void Emit(int count)
        {
            if (count > 0)
            {
                emitted += count;
            }
        }
    }

    // A colour gradient set in the editor; the scripts only keep a reference to one.
    public class Gradient
    {
    }
}
