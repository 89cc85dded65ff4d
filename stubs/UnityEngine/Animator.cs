// Stand-in for the Unity engine: Animator, which keeps its parameters (there is no state machine).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Animator : Behaviour
    {
        private Dictionary<string, object> parameters = new Dictionary<string, object>();

        public float speed = 1f;

        public void SetInteger(string name, int value)
        {
            parameters[name] = value;
        }

        public void SetFloat(string name, float value)
        {
            parameters[name] = value;
        }

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        /// <summary>
        /// The trigger stays true because nothing here consumes it, whereas in Unity a transition
        /// that uses it resets it.
        /// </summary>
        public void SetTrigger(string name)
        {
            parameters[name] = true;
        }

        internal override void AfterClone()
        {
            base.AfterClone();
            parameters = new Dictionary<string, object>(parameters);
        }
    }
}
