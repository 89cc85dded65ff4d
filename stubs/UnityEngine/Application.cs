// Stand-in for the Unity engine: Application (paths, scene loading, quit, screenshots) and Screen.
using System.IO;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
    }

    public static class Application
    {
        internal static int ucitanaScena;
        internal static string putanja = Path.GetTempPath();
        static int zakazanaScena = -1;

        internal static void ResetStatics()
        {
            ucitanaScena = 0;
            zakazanaScena = -1;
        }

        /// <summary>
        /// Here persistentDataPath and dataPath both return the same temporary folder, whereas in
        /// Unity they are two different folders.
        /// </summary>
        public static string persistentDataPath
        {
            get { return putanja; }
        }

        public static string dataPath
        {
            get { return putanja; }
        }

        /// <summary>
        /// The value is only stored and nothing here paces frames by it, whereas Unity uses it to
        /// limit the frame rate.
        /// </summary>
        public static int targetFrameRate { get; set; } = -1;

        public static int loadedLevel
        {
            get { return ucitanaScena; }
        }

        public static string loadedLevelName
        {
            get
            {
                string ime;
                return Host.imenaScena.TryGetValue(ucitanaScena, out ime) ? ime : "";
            }
        }

        public static void LoadLevel(int index)
        {
            zakazanaScena = index;
        }

        public static void LoadLevel(string name)
        {
            foreach (var par in Host.imenaScena)
            {
                if (par.Value == name)
                {
                    LoadLevel(par.Key);
                    return;
                }
            }
            Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            LoadLevel(index);
            return new AsyncOperation();
        }

        internal static void UcitajAkoTreba()
        {
            if (zakazanaScena < 0)
            {
                return;
            }
            int n = zakazanaScena;
            zakazanaScena = -1;
            Engine.UcitajScenu(n);
        }

        public static void Quit()
        {
            Host.Quit();
        }

        /// <summary>
        /// superSize is ignored here, whereas in Unity it multiplies the resolution, and the PNG is
        /// encoded from a new screen-sized texture rather than from the rendered frame.
        /// </summary>
        public static void CaptureScreenshot(string filename, int superSize)
        {
            // As on Android, the name is appended to persistentDataPath, even one that starts with a slash.
            string put = Path.Combine(persistentDataPath, filename.TrimStart('/'));
            Directory.CreateDirectory(Path.GetDirectoryName(put));
            File.WriteAllBytes(put, new Texture2D(Screen.width, Screen.height).EncodeToPNG());
        }
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        LandscapeLeft = 3,
        LandscapeRight = 4
    }

    public static class Screen
    {
        internal static int sirina = 720;
        internal static int visina = 1280;

        internal static void ResetStatics()
        {
            sirina = 720;
            visina = 1280;
            orientation = ScreenOrientation.Portrait;
        }

        public static int width
        {
            get { return sirina; }
        }

        public static int height
        {
            get { return visina; }
        }

        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
    }
}
