// Stand-in for the Unity engine: the engine's exception types.
using System;

namespace UnityEngine
{
    public class UnityException : SystemException
    {
        public UnityException() : base("A Unity Runtime error occurred!")
        {
        }

        public UnityException(string message) : base(message)
        {
        }

        public UnityException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    // Thrown when a script uses an engine object that has been destroyed.
    public class MissingReferenceException : SystemException
    {
        public MissingReferenceException() : base("The object has been destroyed but you are still trying to access it.")
        {
        }

        public MissingReferenceException(string message) : base(message)
        {
        }

        public MissingReferenceException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
