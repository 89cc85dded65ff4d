// Stand-in for the Unity engine: AndroidJavaObject and AndroidJavaClass; every call is written to the log.
using System;
using System.Globalization;
using System.Text;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
        }

        // Logs "Android: Method(arg1, arg2)"; the Java side answers, if at all, through UnitySendMessage.
        public void Call(string methodName, params object[] args)
        {
            StringBuilder sb = new StringBuilder("Android: ").Append(methodName).Append('(');
            for (int i = 0; args != null && i < args.Length; i++)
            {
                if (i > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(args[i] == null ? "null" : Convert.ToString(args[i], CultureInfo.InvariantCulture));
            }
            Debug.Log(sb.Append(')').ToString());
        }

        // A static field: the current activity when an object is asked for, otherwise the default.
        public T GetStatic<T>(string fieldName)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject("android.app.Activity");
            }
            return default(T);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
