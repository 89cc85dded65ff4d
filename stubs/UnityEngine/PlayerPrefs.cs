// Stand-in for the Unity engine: PlayerPrefs, kept in memory and saved as a text file under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // The file's name; each line is "i|f|s", a tab, the key, a tab, the value (tab, newline, CR and backslash escaped).
        internal const string FileName = "PlayerPrefs.txt";

        private static Dictionary<string, object> values;

        internal static string FilePath
        {
            get
            {
                string dir = Application.persistentDataPath;
                return string.IsNullOrEmpty(dir) ? null : Path.Combine(dir, FileName);
            }
        }

        // For the host and tests: every key with its int, float or string value.
        internal static IReadOnlyDictionary<string, object> Entries
        {
            get { return Values; }
        }

        private static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = Load(FilePath);
                }
                return values;
            }
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Values[key] = value;
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value ?? "";
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
        }

        // Writes every key to the file (the engine also calls this when the game quits).
        public static void Save()
        {
            string path = FilePath;
            // With no persistentDataPath, Save writes nothing and the values last only in memory
            // for this run, whereas Unity always keeps PlayerPrefs in its platform store.
            if (path == null)
            {
                return;
            }
            List<string> keys = new List<string>(Values.Keys);
            keys.Sort(StringComparer.Ordinal);
            StringBuilder sb = new StringBuilder();
            foreach (string key in keys)
            {
                object v = values[key];
                string type = v is int ? "i" : v is float ? "f" : "s";
                string text = v is float ? ((float)v).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
                sb.Append(type).Append('\t').Append(Escape(key)).Append('\t').Append(Escape(text)).Append('\n');
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        private static Dictionary<string, object> Load(string path)
        {
            Dictionary<string, object> loaded = new Dictionary<string, object>();
            if (path == null || !File.Exists(path))
            {
                return loaded;
            }
            foreach (string line in File.ReadAllText(path, Encoding.UTF8).Split('\n'))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                {
                    continue;
                }
                string key = Unescape(parts[1]);
                string text = Unescape(parts[2]);
                int i;
                float f;
                if (parts[0] == "i" && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                {
                    loaded[key] = i;
                }
                else if (parts[0] == "f" && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                {
                    loaded[key] = f;
                }
                else if (parts[0] == "s")
                {
                    loaded[key] = text;
                }
            }
            return loaded;
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        // Forgets the in-memory copy; the next use reads the file under the then-current persistentDataPath.
        internal static void ResetStatics()
        {
            values = null;
        }
    }
}
