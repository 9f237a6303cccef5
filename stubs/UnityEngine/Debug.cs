// Stand-in for the Unity engine's UnityEngine.Debug: log lines go to standard output.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine(message); }
    }
}
