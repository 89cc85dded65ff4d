// Stand-in for the Unity engine: the engine's exception types.
using System;

namespace UnityEngine
{
    public class UnityException : SystemException
    {
        public UnityException(string message) : base(message)
        {
        }
    }

    // Thrown when a script uses an engine object that has been destroyed.
    public class MissingReferenceException : SystemException
    {
    }
}
