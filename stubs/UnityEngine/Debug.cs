// Stand-in for the Unity engine: the log, one line each to standard output.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Host.Pisi(message == null ? "Null" : message.ToString());
        }

        public static void LogWarning(object message)
        {
            Host.Pisi("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Host.Pisi("Error: " + message);
        }

        /// <summary>
        /// Only the first line of the stack trace is written, whereas Unity logs the whole trace.
        /// </summary>
        public static void LogException(Exception exception)
        {
            Host.Pisi("Exception: " + exception.GetType().Name + ": " + exception.Message + " " + PrvoMesto(exception));
        }

        static string PrvoMesto(Exception e)
        {
            string trag = e.StackTrace ?? "";
            int kraj = trag.IndexOf('\n');
            return (kraj < 0 ? trag : trag.Substring(0, kraj)).Trim();
        }
    }
}
