// Stand-in for the Unity engine: Material, which keeps its colours, texture and texture placement.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        private Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Texture mainTexture;
        public Vector2 mainTextureOffset = new Vector2(0f, 0f);
        public Vector2 mainTextureScale = new Vector2(1f, 1f);

        internal Material(string name)
        {
            this.name = name;
        }

        public Material(Material source)
        {
            name = source.name;
            colors = new Dictionary<string, Color>(source.colors);
            mainTexture = source.mainTexture;
            mainTextureOffset = source.mainTextureOffset;
            mainTextureScale = source.mainTextureScale;
        }

        // The main colour, the shader property "_Color".
        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public void SetColor(string propertyName, Color color)
        {
            colors[propertyName] = color;
        }

        public Color GetColor(string propertyName)
        {
            Color c;
            return colors.TryGetValue(propertyName, out c) ? c : Color.white;
        }
    }
}
