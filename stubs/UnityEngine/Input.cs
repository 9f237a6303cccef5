// Stand-in for the Unity engine: Input, fed by the host (a pressed key is down for one frame, up the frame after).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static readonly HashSet<KeyCode> s_Pressed = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
        static HashSet<KeyCode> s_Down = new HashSet<KeyCode>(), s_Up = new HashSet<KeyCode>(), s_Released = new HashSet<KeyCode>();

        internal static void BeginFrame()
        {
            s_Up = s_Released;
            s_Down = new HashSet<KeyCode>(s_Pressed);
            s_Released = new HashSet<KeyCode>(s_Pressed);
            s_Pressed.Clear();
        }
        internal static void EndFrame() { s_Down.Clear(); s_Up.Clear(); }
        internal static void Reset() { s_Pressed.Clear(); s_Axes.Clear(); s_Down.Clear(); s_Up.Clear(); s_Released.Clear(); }

        /// <summary>
        /// Unity keeps GetKey true while a key is held; here it equals GetKeyDown, true only in the
        /// frame the press is taken.
        /// </summary>
        public static bool GetKey(KeyCode key) { return s_Down.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_Up.Contains(key); }
        public static bool GetKey(string name) { return GetKey(KeyFromName(name)); }
        public static bool anyKeyDown { get { return s_Down.Count > 0; } }

        // Unity's key names: "joystick button 1", "space", "left shift", "up", ...
        static KeyCode KeyFromName(string name)
        {
            var n = name.Trim().ToLowerInvariant();
            if (n.StartsWith("joystick button ")) return KeyCode.JoystickButton0 + int.Parse(n.Substring(16));
            if (n == "up" || n == "down" || n == "left" || n == "right") n += "arrow";
            if (Enum.TryParse(n.Replace(" ", ""), true, out KeyCode key)) return key;
            throw new ArgumentException("Input Key named: " + name + " is unknown");
        }

        public static float GetAxis(string axisName) { return s_Axes.TryGetValue(axisName, out var v) ? v : 0f; }
        /// <summary>
        /// Always false here; Unity reads the named button from its input settings.
        /// </summary>
        public static bool GetButtonDown(string buttonName) { return false; }

        // The host gives no mouse: no button is ever down.
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static Vector3 mousePosition { get { return Vector3.zero; } }
    }
}
