// Stand-in for the Unity engine's UnityEngine.Debug: log lines go to standard output.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Write(LogType.Log, "", message); }
        public static void LogWarning(object message) { Write(LogType.Warning, "Warning: ", message); }
        public static void LogError(object message) { Write(LogType.Error, "Error: ", message); }
        public static void LogException(Exception exception) { Write(LogType.Exception, "Exception: ", exception); }

        static void Write(LogType type, string prefix, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            // Only standard output gets the prefix; listeners get the bare text and LogType.
            Console.WriteLine(prefix + text);
            Application.RaiseLog(text, message is Exception e ? e.StackTrace ?? "" : "", type);
        }
    }
}
