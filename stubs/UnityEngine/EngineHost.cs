// Stand-in for the Unity engine: the host API that the player program and the tests drive (scene, player loop, input, GUI).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static int s_AssetMode;
        internal static readonly List<GameObject> s_Roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();

        /// <summary>Folder that Resources.Load reads.</summary>
        public static string ResourcesPath { get; set; } = "Resources";
        /// <summary>Application.persistentDataPath.</summary>
        public static string PersistentDataPath { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "UnityPersistentData");
        public static bool QuitRequested { get; internal set; }
        public static IReadOnlyList<GameObject> RootObjects { get { return s_Roots.ToList(); } }
        public static IReadOnlyList<string> GuiTexts { get { return GUI.s_LastTexts; } }

        public static void PressKey(KeyCode key) { Input.s_Pressed.Add(key); }
        public static void PressGuiButton(string label) { GUI.s_PressedLabel = label; }
        /// <summary>Sets what Input.GetAxis(name) returns until set again.</summary>
        public static void SetAxis(string name, float value) { Input.s_Axes[name] = value; }

        /// <summary>One frame of the player loop.</summary>
        public static void Frame()
        {
            Time.Advance();
            Input.BeginFrame();
            for (int round = 0; round < 100; round++)
            {
                var pending = s_Behaviours.Where(b => b.IsLive && !b.m_Started).ToList();
                if (pending.Count == 0) break;
                foreach (var b in pending)
                    if (b.IsLive && !b.m_Started) { b.m_Started = true; b.CallMessage("Start"); }
            }
            Broadcast("FixedUpdate");
            Broadcast("Update");
            Coroutine.RunPhase(0);
            Broadcast("LateUpdate");
            GUI.BeginPass();
            Broadcast("OnGUI");
            GUI.EndPass();
            Coroutine.RunPhase(1);
            foreach (var d in s_Destroys.Where(d => d.Value <= Time.time).ToList())
            {
                s_Destroys.Remove(d);
                Object.DestroyNow(d.Key);
            }
            Input.EndFrame();
        }

        /// <summary>Ends like closing the window: OnApplicationQuit on every behaviour, the PlayerPrefs saved, then everything is destroyed.</summary>
        public static void Quit()
        {
            QuitRequested = true;
            foreach (var b in s_Behaviours.ToList()) if (!b.m_Destroyed) b.CallMessage("OnApplicationQuit");
            PlayerPrefs.Save();
            foreach (var root in s_Roots.ToList()) Object.DestroyNow(root);
        }

        /// <summary>Drops every scene object and coroutine without callbacks and resets Time, Input, PlayerPrefs (read again) and GUI.</summary>
        public static void Reset()
        {
            foreach (var go in AllSceneObjects().ToList())
            {
                go.m_Destroyed = true;
                foreach (var c in go.m_Components)
                {
                    c.m_Destroyed = true;
                    if (c is MonoBehaviour mb) mb.m_ShutDown = true;
                }
            }
            s_Roots.Clear(); s_Behaviours.Clear(); s_Coroutines.Clear(); s_Destroys.Clear();
            Time.Reset(); Input.Reset(); PlayerPrefs.Reset(); GUI.Reset(); Resources.s_Cache.Clear();
            QuitRequested = false;
        }

        internal static void ScheduleDestroy(Object obj, float at) { s_Destroys.Add(new KeyValuePair<Object, float>(obj, at)); }

        internal static IEnumerable<GameObject> AllSceneObjects()
        {
            return s_Roots.ToList().SelectMany(r => r.Subtree());
        }

        static void Broadcast(string message)
        {
            foreach (var b in s_Behaviours.ToArray())
                if (b.IsLive && b.m_Started) b.CallMessage(message);
        }

        // Runs a call that reflection makes for the engine; an exception is logged, as Unity does, and the loop goes on.
        internal static object Guard(Func<object> call)
        {
            try { return call(); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
            return null;
        }

        static Dictionary<string, List<Type>> s_TypesByName;
        static int s_AssemblyCount;
        // A non-abstract type of that simple name deriving from baseType, in the engine's load context or the assemblies they reference
        // (the game's assembly may not be loaded yet when the host first asks for one of its classes).
        internal static Type FindType(string name, Type baseType)
        {
            var context = System.Runtime.Loader.AssemblyLoadContext.GetLoadContext(typeof(EngineHost).Assembly);
            if (s_TypesByName == null || context.Assemblies.Count() != s_AssemblyCount)
            {
                s_TypesByName = new Dictionary<string, List<Type>>();
                var seen = new HashSet<string>();
                var queue = new Queue<Assembly>(context.Assemblies);
                while (queue.Count > 0)
                {
                    var a = queue.Dequeue();
                    if (IsFramework(a.GetName()) || !seen.Add(a.FullName)) continue;
                    Type[] types;
                    try { types = a.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    foreach (var t in types)
                    {
                        if (!s_TypesByName.TryGetValue(t.Name, out var list)) s_TypesByName[t.Name] = list = new List<Type>();
                        list.Add(t);
                    }
                    foreach (var reference in a.GetReferencedAssemblies())
                        if (!IsFramework(reference))
                            try { queue.Enqueue(context.LoadFromAssemblyName(reference)); } catch (Exception) { }
                }
                s_AssemblyCount = context.Assemblies.Count();
            }
            return s_TypesByName.TryGetValue(name, out var found)
                ? found.FirstOrDefault(t => baseType.IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition)
                : null;
        }
        static bool IsFramework(AssemblyName n)
        {
            return n.Name.StartsWith("System") || n.Name.StartsWith("Microsoft") || n.Name == "netstandard" || n.Name == "mscorlib";
        }
    }
}
