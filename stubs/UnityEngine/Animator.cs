// Stand-in for the Unity engine: Animator, which keeps its parameters (there is no state machine).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Animator : Behaviour
    {
        private Dictionary<string, object> parameters = new Dictionary<string, object>();

        public float speed = 1f;

        // For the host and tests: every parameter set so far (int, float or bool; a trigger is a bool).
        internal IReadOnlyDictionary<string, object> Parameters
        {
            get { return parameters; }
        }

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

        public void SetTrigger(string name)
        {
            parameters[name] = true;
        }

        public int GetInteger(string name)
        {
            object v;
            return parameters.TryGetValue(name, out v) && v is int ? (int)v : 0;
        }

        public float GetFloat(string name)
        {
            object v;
            return parameters.TryGetValue(name, out v) && v is float ? (float)v : 0f;
        }

        public bool GetBool(string name)
        {
            object v;
            return parameters.TryGetValue(name, out v) && v is bool && (bool)v;
        }

        internal override void AfterClone()
        {
            base.AfterClone();
            parameters = new Dictionary<string, object>(parameters);
        }
    }
}
