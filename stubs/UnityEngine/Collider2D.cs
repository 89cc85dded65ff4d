// Stand-in for the Unity engine: the 2D colliders (boxes in x/y): Collider2D, BoxCollider2D.
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        private bool m_IsTrigger;
        private Vector2 m_Offset = Vector2.zero;

        public bool isTrigger
        {
            get { return m_IsTrigger; }
            set { m_IsTrigger = value; }
        }

        // The Rigidbody2D on this object or the nearest parent that has one.
        public Rigidbody2D attachedRigidbody
        {
            get { return Physics.NaSebiIliRoditelju<Rigidbody2D>(transform); }
        }

        // The world-space box around the collider (only x and y matter for 2D overlaps).
        public Bounds bounds
        {
            get
            {
                Vector2 size = LocalSize();
                return Physics.WorldBox(transform, new Vector3(m_Offset.x, m_Offset.y, 0f), new Vector3(size.x, size.y, 0f));
            }
        }

        internal virtual Vector2 LocalSize()
        {
            return Vector2.zero;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        private Vector2 m_Size = Vector2.one;

        internal override Vector2 LocalSize()
        {
            return m_Size;
        }
    }
}
