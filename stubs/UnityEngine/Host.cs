// Stand-in for the Unity engine: what the host program (not the game) uses to drive it:
// scene builders, frames, input, pause and quit, the log, and a reset between runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    internal static class Host
    {
        internal static readonly Dictionary<int, Action> scene = new Dictionary<int, Action>();
        internal static readonly Dictionary<int, string> imenaScena = new Dictionary<int, string>();
        internal static readonly List<string> Log = new List<string>();
        internal static TextWriter Output = Console.Out;
        internal static bool QuitRequested;
        internal const float FrameTime = 1f / 60f;

        internal static void RegisterScene(int index, string name, Action build)
        {
            scene[index] = build;
            imenaScena[index] = name;
        }

        // Forgets every object without calling scripts and puts the engine's statics back to their start.
        internal static void Reset(string persistentDataPath)
        {
            Engine.Isprazni();
            Log.Clear();
            QuitRequested = false;
            Application.putanja = persistentDataPath;
            Directory.CreateDirectory(persistentDataPath);
            foreach (Type t in typeof(Host).Assembly.GetTypes())
            {
                MethodInfo m = t.GetMethod("ResetStatics", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    m.Invoke(null, null);
                }
            }
        }

        internal static void LoadScene(int index)
        {
            Engine.UcitajScenu(index);
        }

        internal static void Frame()
        {
            Engine.Kadar(FrameTime);
        }

        internal static void Run(float seconds)
        {
            int kadrova = (int)Math.Ceiling(seconds / FrameTime - 1e-4);
            for (int i = 0; i < kadrova && !QuitRequested; i++)
            {
                Frame();
            }
        }

        internal static void Pause(bool paused)
        {
            Posalji("OnApplicationPause", paused);
        }

        internal static void Quit()
        {
            if (QuitRequested)
            {
                return;
            }
            QuitRequested = true;
            Posalji("OnApplicationQuit", null);
            // As in Unity, quitting then disables and destroys every object (OnDisable, OnDestroy).
            Engine.UnistiKorene(true);
            PlayerPrefs.Save();
        }

        static void Posalji(string ime, object vrednost)
        {
            foreach (GameObject g in Engine.sviObjekti.ToArray())
            {
                if (g.activeInHierarchy)
                {
                    g.Posalji(ime, vrednost, vrednost != null, SendMessageOptions.DontRequireReceiver);
                }
            }
        }

        internal static void Pisi(string linija)
        {
            Log.Add(linija);
            if (Output != null)
            {
                Output.WriteLine(linija);
            }
        }

        internal static IEnumerable<GameObject> Objects
        {
            get { return Engine.sviObjekti.ToArray(); }
        }

        internal static void MouseMove(Vector2 position)
        {
            Input.PomeriMis(position);
        }

        internal static void MouseDown()
        {
            Input.PritisniMis(0);
        }

        internal static void MouseUp()
        {
            Input.PustiMis(0);
        }

        internal static void Touch(int finger, Vector2 position, TouchPhase phase)
        {
            Input.PostaviDodir(finger, position, phase);
        }

        internal static void KeyDown(KeyCode key)
        {
            Input.PritisniTaster(key);
        }

        internal static void KeyUp(KeyCode key)
        {
            Input.PustiTaster(key);
        }

        internal static void Tilt(Vector3 acceleration)
        {
            Input.Nagni(acceleration);
        }
    }
}
