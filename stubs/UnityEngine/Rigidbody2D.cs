// Stand-in for the Unity engine: Rigidbody2D and ForceMode2D; moved by Physics.FixedStep.
namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force = 0,
        Impulse = 1
    }

    public class Rigidbody2D : Component
    {
        private Vector2 m_Velocity = Vector2.zero;
        private float m_AngularVelocity;
        private float m_GravityScale = 1f;
        private bool m_IsKinematic;
        private float m_Mass = 1f;
        private float m_Drag;

        private Vector2 pendingAcceleration = Vector2.zero;
        private Vector2 pendingVelocityChange = Vector2.zero;

        public Vector2 velocity
        {
            get { return m_Velocity; }
            set { m_Velocity = value; }
        }

        public float angularVelocity
        {
            get { return m_AngularVelocity; }
            set { m_AngularVelocity = value; }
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

        public float mass
        {
            get { return m_Mass; }
            set { m_Mass = value > 1e-4f ? value : 1e-4f; }
        }

        public float drag
        {
            get { return m_Drag; }
            set { m_Drag = value < 0f ? 0f : value; }
        }

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        public void MovePosition(Vector2 position)
        {
            this.position = position;
        }

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (m_IsKinematic)
            {
                return;
            }
            if (mode == ForceMode2D.Impulse)
            {
                pendingVelocityChange += force / m_Mass;
            }
            else
            {
                pendingAcceleration += force / m_Mass;
            }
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
            if (m_Drag > 0f)
            {
                m_Velocity *= 1f / (1f + m_Drag * dt);
            }
            if (m_Velocity.sqrMagnitude > 0f)
            {
                Vector3 p = transform.position;
                transform.position = new Vector3(p.x + m_Velocity.x * dt, p.y + m_Velocity.y * dt, p.z);
            }
        }
    }
}
