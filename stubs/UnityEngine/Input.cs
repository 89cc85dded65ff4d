// Stand-in for the Unity engine: input that the host sets each frame (pointer, touches, keys, tilt).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    /// <summary>
    /// Only the finger, position and phase exist in this stub; Unity's Touch also carries
    /// deltaPosition, deltaTime, tapCount and further members.
    /// </summary>
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>
    /// Only these eight keys exist in this stub; Unity's KeyCode gives them the same values among
    /// many more members.
    /// </summary>
    public enum KeyCode
    {
        Escape = 27,
        A = 97,
        J = 106,
        L = 108,
        P = 112,
        Q = 113,
        R = 114,
        S = 115
    }

    public static class Input
    {
        static Vector3 mis;
        static readonly bool[] drzi = new bool[3];
        static readonly bool[] pritisnuto = new bool[3];
        static readonly bool[] pusteno = new bool[3];
        static readonly List<Touch> dodiri = new List<Touch>();
        static readonly HashSet<KeyCode> tasteriDrzi = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> tasteriDole = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> tasteriGore = new HashSet<KeyCode>();
        static Vector3 ubrzanje = new Vector3(0f, 0f, -1f);

        internal static void ResetStatics()
        {
            mis = Vector3.zero;
            for (int i = 0; i < 3; i++)
            {
                drzi[i] = pritisnuto[i] = pusteno[i] = false;
            }
            dodiri.Clear();
            tasteriDrzi.Clear();
            tasteriDole.Clear();
            tasteriGore.Clear();
            ubrzanje = new Vector3(0f, 0f, -1f);
        }

        // Host side: what the player does before the next frame.
        internal static void PomeriMis(Vector2 pozicija)
        {
            mis = new Vector3(pozicija.x, pozicija.y, 0f);
        }

        internal static void PritisniMis(int dugme)
        {
            drzi[dugme] = true;
            pritisnuto[dugme] = true;
        }

        internal static void PustiMis(int dugme)
        {
            drzi[dugme] = false;
            pusteno[dugme] = true;
        }

        internal static void PostaviDodir(int prst, Vector2 pozicija, TouchPhase faza)
        {
            Touch t = new Touch();
            t.fingerId = prst;
            t.position = pozicija;
            t.phase = faza;
            int i = dodiri.FindIndex(d => d.fingerId == prst);
            if (i >= 0)
            {
                dodiri[i] = t;
            }
            else
            {
                dodiri.Add(t);
            }
        }

        internal static void PritisniTaster(KeyCode k)
        {
            tasteriDrzi.Add(k);
            tasteriDole.Add(k);
        }

        internal static void PustiTaster(KeyCode k)
        {
            tasteriDrzi.Remove(k);
            tasteriGore.Add(k);
        }

        internal static void Nagni(Vector3 a)
        {
            ubrzanje = a;
        }

        // After each frame: presses and releases last one frame; ended touches go, moving ones stand still.
        internal static void KrajKadra()
        {
            for (int i = 0; i < 3; i++)
            {
                pritisnuto[i] = pusteno[i] = false;
            }
            tasteriDole.Clear();
            tasteriGore.Clear();
            dodiri.RemoveAll(d => d.phase == TouchPhase.Ended || d.phase == TouchPhase.Canceled);
            for (int i = 0; i < dodiri.Count; i++)
            {
                Touch t = dodiri[i];
                t.phase = TouchPhase.Stationary;
                dodiri[i] = t;
            }
        }

        public static Vector3 mousePosition
        {
            get { return mis; }
        }

        public static bool GetMouseButton(int button)
        {
            return drzi[button];
        }

        public static bool GetMouseButtonDown(int button)
        {
            return pritisnuto[button];
        }

        public static bool GetMouseButtonUp(int button)
        {
            return pusteno[button];
        }

        public static int touchCount
        {
            get { return dodiri.Count; }
        }

        public static Touch[] touches
        {
            get { return dodiri.ToArray(); }
        }

        public static Touch GetTouch(int index)
        {
            return dodiri[index];
        }

        public static bool GetKey(KeyCode key)
        {
            return tasteriDrzi.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return tasteriDole.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return tasteriGore.Contains(key);
        }

        public static Vector3 acceleration
        {
            get { return ubrzanje; }
        }
    }
}
