// Stand-in for the Unity engine: renderers (Renderer, MeshRenderer, SpriteRenderer) and Sprite; they hold values only.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material shared;
        private Material own;

        // Size of the drawn shape before scaling; the host may set it (a unit quad by default).
        internal Vector3 unscaledSize = new Vector3(1f, 1f, 0f);

        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;

        // The renderer's own copy of its material, made from the shared one on first use.
        public Material material
        {
            get
            {
                if (own == null)
                {
                    own = new Material(sharedMaterial);
                    own.name = sharedMaterial.name + " (Instance)";
                    shared = own;
                }
                return own;
            }
            set
            {
                shared = value;
                own = null;
            }
        }

        public Material sharedMaterial
        {
            get
            {
                if (shared == null)
                {
                    shared = new Material("Default-Material");
                }
                return shared;
            }
            set
            {
                shared = value;
                own = null;
            }
        }

        // A world-space box around the object's position, sized by its lossy scale.
        public Bounds bounds
        {
            get
            {
                Vector3 s = Vector3.Scale(ShapeSize(), transform.lossyScale);
                return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
            }
        }

        internal virtual Vector3 ShapeSize()
        {
            return unscaledSize;
        }

        internal override void AfterClone()
        {
            base.AfterClone();
            if (own != null)
            {
                own = new Material(own);
                shared = own;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;

        internal override Vector3 ShapeSize()
        {
            return sprite != null ? new Vector3(sprite.width, sprite.height, 0f) : unscaledSize;
        }
    }

    // A placeholder image: a name and a size in world units.
    public sealed class Sprite : Object
    {
        internal float width;
        internal float height;
    }
}
