// Stand-in for the Unity engine: Camera, always orthographic (its rotation is ignored).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        private float m_OrthographicSize = 5f;
        private float m_Aspect = -1f;
        private float m_NearClipPlane = 0.3f;
        private Color m_BackgroundColor = new Color(0.192156866f, 0.3019608f, 0.4745098f, 0f);

        // The first active, enabled camera tagged "MainCamera", or null.
        public static Camera main
        {
            get
            {
                foreach (Camera c in Engine.Live<Camera>())
                {
                    if (c.enabled && c.CompareTag("MainCamera"))
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        // Half the view's height in world units.
        public float orthographicSize
        {
            get { return m_OrthographicSize; }
            set { m_OrthographicSize = value; }
        }

        // Width / height of the screen unless set.
        public float aspect
        {
            get { return m_Aspect > 0f ? m_Aspect : (float)pixelWidth / pixelHeight; }
            set { m_Aspect = value; }
        }

        public float nearClipPlane
        {
            get { return m_NearClipPlane; }
            set { m_NearClipPlane = value; }
        }

        public Color backgroundColor
        {
            get { return m_BackgroundColor; }
            set { m_BackgroundColor = value; }
        }

        public int pixelWidth
        {
            get { return Screen.width > 0 ? Screen.width : 1; }
        }

        public int pixelHeight
        {
            get { return Screen.height > 0 ? Screen.height : 1; }
        }

        // Screen pixels (origin bottom-left) to world; z is the distance in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(position));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return ViewportToScreenPoint(WorldToViewportPoint(position));
        }

        // Viewport (0..1 across the screen, origin bottom-left) to world.
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            float halfHeight = m_OrthographicSize;
            float halfWidth = halfHeight * aspect;
            return new Vector3(
                c.x + (position.x * 2f - 1f) * halfWidth,
                c.y + (position.y * 2f - 1f) * halfHeight,
                c.z + position.z);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            float halfHeight = m_OrthographicSize;
            float halfWidth = halfHeight * aspect;
            return new Vector3(
                ((position.x - c.x) / halfWidth + 1f) * 0.5f,
                ((position.y - c.y) / halfHeight + 1f) * 0.5f,
                position.z - c.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            return new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z);
        }

        // A ray along +z from the screen point on the near clip plane (the point's z is ignored).
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, m_NearClipPlane)), Vector3.forward);
        }
    }
}
