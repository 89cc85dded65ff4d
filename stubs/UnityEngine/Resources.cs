// Stand-in for the Unity engine: Resources (files under Resources/ next to the program) and TextAsset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly string[] TextExtensions = { ".txt", ".xml", ".bytes", ".json", ".csv", ".html", ".htm", ".yaml" };
        private static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        // Reads Resources/<path>.<extension>: text files as a TextAsset, a .png as a Texture2D; missing gives null.
        // A path loaded again gives the same object.
        public static Object Load(string path)
        {
            Object found;
            if (cache.TryGetValue(path, out found) && found != null)
            {
                return found;
            }
            found = Read(path);
            if (found != null)
            {
                cache[path] = found;
            }
            return found;
        }

        private static Object Read(string path)
        {
            string full = Path.Combine(AppContext.BaseDirectory, "Resources", path.Replace('\\', '/'));
            string dir = Path.GetDirectoryName(full);
            string stem = Path.GetFileName(full);
            if (stem.Length == 0 || !Directory.Exists(dir))
            {
                return null;
            }
            foreach (string ext in TextExtensions)
            {
                string file = Path.Combine(dir, stem + ext);
                if (File.Exists(file))
                {
                    return new TextAsset(stem, File.ReadAllBytes(file));
                }
            }
            string png = Path.Combine(dir, stem + ".png");
            if (File.Exists(png))
            {
                Texture2D tex = new Texture2D(2, 2);
                if (tex.LoadImage(File.ReadAllBytes(png)))
                {
                    tex.name = stem;
                    return tex;
                }
            }
            return null;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Frees nothing in this stub, unlike Unity, which unloads assets no longer referenced;
            // loaded objects stay in the cache until ResetStatics.
            return new AsyncOperation();
        }

        internal static void ResetStatics()
        {
            cache.Clear();
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] data;

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            data = bytes;
        }

        // The file's text (UTF-8, a byte order mark dropped).
        public string text
        {
            get
            {
                int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(data, skip, data.Length - skip);
            }
        }

        public override string ToString()
        {
            return text;
        }
    }
}
