// Stand-in for the Unity engine: the 3D colliders (world-space boxes): Collider, BoxCollider, CapsuleCollider.
namespace UnityEngine
{
    public class Collider : Component
    {
        private bool m_Enabled = true;
        private bool m_IsTrigger;

        // A Collider is a Component with its own enabled flag (not a Behaviour), as in Unity.
        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public bool isTrigger
        {
            get { return m_IsTrigger; }
            set { m_IsTrigger = value; }
        }

        // The Rigidbody on this object or the nearest parent that has one.
        public Rigidbody attachedRigidbody
        {
            get { return Physics.NaSebiIliRoditelju<Rigidbody>(transform); }
        }

        // The world-space box around the collider.
        public Bounds bounds
        {
            get
            {
                Vector3 center;
                Vector3 size;
                LocalBox(out center, out size);
                return Physics.WorldBox(transform, center, size);
            }
        }

        // Centre and size of the collider's box in the object's local space.
        internal virtual void LocalBox(out Vector3 center, out Vector3 size)
        {
            center = Vector3.zero;
            size = Vector3.zero;
        }
    }

    public class BoxCollider : Collider
    {
        private Vector3 m_Center = Vector3.zero;
        private Vector3 m_Size = Vector3.one;

        public Vector3 center
        {
            get { return m_Center; }
            set { m_Center = value; }
        }

        public Vector3 size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        internal override void LocalBox(out Vector3 center, out Vector3 size)
        {
            center = m_Center;
            size = m_Size;
        }
    }

    public class CapsuleCollider : Collider
    {
        private Vector3 m_Center = Vector3.zero;
        private float m_Radius = 0.5f;
        private float m_Height = 2f;
        private int m_Direction = 1;

        internal override void LocalBox(out Vector3 center, out Vector3 size)
        {
            center = m_Center;
            float d = 2f * m_Radius;
            size = new Vector3(d, d, d);
            if (m_Direction >= 0 && m_Direction <= 2)
            {
                size[m_Direction] = Mathf.Max(m_Height, d);
            }
        }
    }
}
