// Stand-in for the Unity engine: Rigidbody2D and ForceMode2D; moved by Physics.FixedStep.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        private Vector2 m_Velocity = Vector2.zero;
        private float m_GravityScale = 1f;
        private bool m_IsKinematic;

        private Vector2 pendingAcceleration = Vector2.zero;
        private Vector2 pendingVelocityChange = Vector2.zero;

        public Vector2 velocity
        {
            get { return m_Velocity; }
            set { m_Velocity = value; }
        }

        // Multiplies Physics2D.gravity (0, -9.81) for this body.
        public float gravityScale
        {
            get { return m_GravityScale; }
            set { m_GravityScale = value; }
        }

        public bool isKinematic
        {
            get { return m_IsKinematic; }
            set { m_IsKinematic = value; }
        }

        // One fixed step: forces and scaled gravity change the velocity, then it moves the object in x/y.
        internal void Step(float dt)
        {
            Vector2 acceleration = pendingAcceleration;
            Vector2 velocityChange = pendingVelocityChange;
            pendingAcceleration = Vector2.zero;
            pendingVelocityChange = Vector2.zero;
            if (m_IsKinematic)
            {
                return;
            }
            acceleration += Physics2D.gravity * m_GravityScale;
            m_Velocity += velocityChange + acceleration * dt;
            if (m_Velocity.sqrMagnitude > 0f)
            {
                Vector3 p = transform.position;
                transform.position = new Vector3(p.x + m_Velocity.x * dt, p.y + m_Velocity.y * dt, p.z);
            }
        }
    }
}
