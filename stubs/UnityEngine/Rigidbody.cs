// Stand-in for the Unity engine: Rigidbody (3D) and ForceMode; moved by Physics.FixedStep.
namespace UnityEngine
{
    public enum ForceMode
    {
        Force = 0,
        Impulse = 1,
        VelocityChange = 2,
        Acceleration = 5
    }

    public class Rigidbody : Component
    {
        private Vector3 m_Velocity = Vector3.zero;
        private bool m_IsKinematic;
        private bool m_UseGravity = true;
        private float m_Mass = 1f;

        // Forces added since the last fixed step: an acceleration and a direct velocity change.
        private Vector3 pendingAcceleration = Vector3.zero;
        private Vector3 pendingVelocityChange = Vector3.zero;

        public Vector3 velocity
        {
            get { return m_Velocity; }
            set { m_Velocity = value; }
        }

        public bool isKinematic
        {
            get { return m_IsKinematic; }
            set { m_IsKinematic = value; }
        }

        public bool useGravity
        {
            get { return m_UseGravity; }
            set { m_UseGravity = value; }
        }

        // Applied at the next fixed step; a kinematic body ignores forces, as in Unity.
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (m_IsKinematic)
            {
                return;
            }
            switch (mode)
            {
                case ForceMode.Force:
                    pendingAcceleration += force / m_Mass;
                    break;
                case ForceMode.Acceleration:
                    pendingAcceleration += force;
                    break;
                case ForceMode.Impulse:
                    pendingVelocityChange += force / m_Mass;
                    break;
                case ForceMode.VelocityChange:
                    pendingVelocityChange += force;
                    break;
            }
        }

        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force)
        {
            AddForce(new Vector3(x, y, z), mode);
        }

        // One fixed step: forces and gravity change the velocity, then the velocity moves the object.
        internal void Step(float dt)
        {
            Vector3 acceleration = pendingAcceleration;
            Vector3 velocityChange = pendingVelocityChange;
            pendingAcceleration = Vector3.zero;
            pendingVelocityChange = Vector3.zero;
            if (m_IsKinematic)
            {
                return;
            }
            if (m_UseGravity)
            {
                acceleration += Physics.gravity;
            }
            m_Velocity += velocityChange + acceleration * dt;
            if (m_Velocity.sqrMagnitude > 0f)
            {
                transform.position = transform.position + m_Velocity * dt;
            }
        }
    }
}
