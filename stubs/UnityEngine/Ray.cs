// Stand-in for the Unity engine: Ray and RaycastHit.
namespace UnityEngine
{
    public struct Ray
    {
        private Vector3 m_Origin;
        private Vector3 m_Direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            m_Origin = origin;
            m_Direction = direction.normalized;
        }

        public Vector3 origin
        {
            get { return m_Origin; }
            set { m_Origin = value; }
        }

        public Vector3 direction
        {
            get { return m_Direction; }
            set { m_Direction = value.normalized; }
        }

        public Vector3 GetPoint(float distance)
        {
            return m_Origin + m_Direction * distance;
        }
    }

    public struct RaycastHit
    {
        private Vector3 m_Point;
        /// <summary>
        /// Unlike Unity's RaycastHit, this stub gives no public normal or collider; the normal is
        /// stored but has no getter.
        /// </summary>
        private Vector3 m_Normal;
        private float m_Distance;
        private Collider m_Collider;

        internal RaycastHit(Vector3 point, Vector3 normal, float distance, Collider collider)
        {
            m_Point = point;
            m_Normal = normal;
            m_Distance = distance;
            m_Collider = collider;
        }

        public Vector3 point
        {
            get { return m_Point; }
            set { m_Point = value; }
        }

        public float distance
        {
            get { return m_Distance; }
            set { m_Distance = value; }
        }

        // As in Unity: the Transform of the hit collider's rigidbody if it has one, else the collider's.
        public Transform transform
        {
            get
            {
                if (m_Collider == null)
                {
                    return null;
                }
                Rigidbody body = m_Collider.attachedRigidbody;
                return body != null ? body.transform : m_Collider.transform;
            }
        }
    }
}
