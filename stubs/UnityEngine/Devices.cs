// Stand-in for the Unity engine: Microphone, TouchScreenKeyboard, TouchScreenKeyboardType and SystemInfo.
using System;

namespace UnityEngine
{
    // One microphone. Recording gives a silent clip; the position advances with time since Start.
    public static class Microphone
    {
        private const string DeviceName = "Built-in Microphone";

        private static AudioClip clip;
        private static bool looping;
        private static float startTime;

        public static string[] devices
        {
            get { return new[] { DeviceName }; }
        }

        private static bool IsDevice(string deviceName)
        {
            return string.IsNullOrEmpty(deviceName) || deviceName == DeviceName;
        }

        // 0 for both means the device takes any frequency.
        public static void GetDeviceCaps(string deviceName, out int minFreq, out int maxFreq)
        {
            minFreq = 0;
            maxFreq = 0;
        }

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            if (!IsDevice(deviceName) || lengthSec <= 0 || frequency <= 0)
            {
                Debug.LogError("Microphone.Start: no such device or bad length/frequency");
                return null;
            }
            clip = AudioClip.Placeholder("Microphone", lengthSec, frequency, 1);
            looping = loop;
            startTime = Time.realtimeSinceStartup;
            return clip;
        }

        public static void End(string deviceName)
        {
            if (IsDevice(deviceName))
            {
                clip = null;
            }
        }

        private static float Elapsed
        {
            get { return Time.realtimeSinceStartup - startTime; }
        }

        // The sample the recording writes next. The first block of samples arrives at once, so the
        // position is past 0 straight after Start (scripts wait for that within one frame).
        public static int GetPosition(string deviceName)
        {
            if (!IsDevice(deviceName) || clip == null || clip.samples == 0)
            {
                return 0;
            }
            long written = (long)(Elapsed * clip.frequency) + 1;
            return looping ? (int)(written % clip.samples) : (int)Math.Min(written, clip.samples);
        }

        internal static void ResetStatics()
        {
            clip = null;
            looping = false;
            startTime = 0f;
        }
    }

    public enum TouchScreenKeyboardType
    {
        Default
    }

    // The on-screen keyboard. The host types into the open one with Type.
    public sealed class TouchScreenKeyboard
    {
        private bool shown;

        public static bool hideInput;

        // The keyboard opened last (for the host).
        internal static TouchScreenKeyboard Current { get; private set; }

        private TouchScreenKeyboard(string text)
        {
            this.text = text ?? "";
        }

        public string text { get; set; }

        // Whether the keyboard is shown; only one keyboard is shown at a time.
        public bool active
        {
            get { return shown; }
            set
            {
                if (value && Current != null && Current != this)
                {
                    Current.shown = false;
                }
                if (value)
                {
                    Current = this;
                }
                shown = value;
            }
        }

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType = TouchScreenKeyboardType.Default,
            bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "")
        {
            TouchScreenKeyboard keyboard = new TouchScreenKeyboard(text);
            keyboard.active = true;
            return keyboard;
        }

        // For the host: replaces the text of the shown keyboard; false when no keyboard is shown.
        internal static bool Type(string text)
        {
            if (Current == null || !Current.shown)
            {
                return false;
            }
            Current.text = text ?? "";
            return true;
        }

        internal static void ResetStatics()
        {
            hideInput = false;
            Current = null;
        }
    }

    public static class SystemInfo
    {
        // A made-up identifier that stays the same on every run.
        public static string deviceUniqueIdentifier
        {
            get { return "5f0c3a9e1b7d4c2a8e6f0b1d3c5a7e9f"; }
        }
    }
}
