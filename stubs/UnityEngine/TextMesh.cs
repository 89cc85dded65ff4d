// Stand-in for the Unity engine: TextMesh and Font; they hold values only.
namespace UnityEngine
{
    public sealed class TextMesh : Component
    {
        public string text = "";
        public Font font;
        public float lineSpacing = 1f;
    }

    public sealed class Font : Object
    {
    }
}
