// Stand-in for the Unity engine: AndroidJavaClass, inert off Android (every call returns the default).
using System;

namespace UnityEngine
{
    public class AndroidJavaClass : IDisposable
    {
        public AndroidJavaClass(string className) { }
        public T CallStatic<T>(string methodName, params object[] args) { return default; }
        public void Dispose() { }
    }
}
