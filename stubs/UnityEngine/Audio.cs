// Stand-in for the Unity engine: AudioSource, AudioClip, AudioListener and FFTWindow; nothing is heard, only the timing is kept.
using System;

namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        private bool started;
        private bool paused;
        private float anchorTime;
        private float anchorPosition;
        private float pitchValue = 1f;

        public AudioClip clip;
        public float volume = 1f;
        public bool mute;
        public bool loop;

        // Audio plays on in real time: Time.timeScale does not slow it down.
        private static float Now
        {
            get { return Time.realtimeSinceStartup; }
        }

        // Seconds of the clip played so far (not wrapped for a loop).
        private float Position
        {
            get { return paused ? anchorPosition : anchorPosition + (Now - anchorTime) * Math.Abs(pitchValue); }
        }

        public float pitch
        {
            get { return pitchValue; }
            set
            {
                anchorPosition = Position;
                anchorTime = Now;
                pitchValue = value;
            }
        }

        // True from Play until the clip has run out (a looping clip plays until Stop).
        public bool isPlaying
        {
            get
            {
                if (!started || paused || clip == null || !isActiveAndEnabled)
                {
                    return false;
                }
                return loop || Position < clip.length;
            }
        }

        public void Play()
        {
            started = true;
            paused = false;
            anchorPosition = 0f;
            anchorTime = Now;
        }

        public void Stop()
        {
            started = false;
            paused = false;
        }

        // As in Unity, a source that is disabled or whose object is deactivated stops and stays stopped.
        internal override void Iskljucen()
        {
            Stop();
        }

        public void Pause()
        {
            if (started && !paused)
            {
                anchorPosition = Position;
                paused = true;
            }
        }
    }

    // A placeholder sound: a name, a length and the sample layout, no samples.
    public sealed class AudioClip : Object
    {
        private AudioClip()
        {
        }

        public float length { get; private set; }
        public int samples { get; private set; }
        public int frequency { get; private set; }
        public int channels { get; private set; }

        // For the host (and the microphone): a silent clip lasting the given number of seconds.
        internal static AudioClip Placeholder(string name, float length, int frequency = 44100, int channels = 1)
        {
            AudioClip clip = new AudioClip();
            clip.name = name;
            clip.frequency = frequency;
            clip.channels = channels;
            clip.samples = (int)Math.Round(Math.Max(0f, length) * frequency);
            clip.length = frequency > 0 ? (float)clip.samples / frequency : 0f;
            return clip;
        }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume = 1f;

        // Nothing is heard, so every band of the spectrum is silent.
        public static void GetSpectrumData(float[] samples, int channel, FFTWindow window)
        {
            Array.Clear(samples, 0, samples.Length);
        }

        internal static void ResetStatics()
        {
            volume = 1f;
        }
    }

    public enum FFTWindow
    {
        Rectangular
    }
}
