// Stand-in for the Unity engine: immediate-mode GUI. Labels and buttons record their text for the host; a button is
// pressed when the host asked for that label before the OnGUI pass.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        internal static List<string> s_Texts = new List<string>(), s_LastTexts = new List<string>();
        internal static string s_PressedLabel;

        internal static void BeginPass() { s_Texts = new List<string>(); }
        internal static void EndPass() { s_LastTexts = s_Texts; s_PressedLabel = null; }
        internal static void Reset() { s_Texts = new List<string>(); s_LastTexts = new List<string>(); s_PressedLabel = null; }
        internal static bool Pressed(string text)
        {
            s_Texts.Add(text);
            if (s_PressedLabel == null || s_PressedLabel != text) return false;
            s_PressedLabel = null;
            return true;
        }

        public static void Label(Rect position, string text) { s_Texts.Add(text); }
        public static bool Button(Rect position, string text) { return Pressed(text); }
        public static string TextField(Rect position, string text, int maxLength) { s_Texts.Add(text); return text; }
    }


    public static class GUILayout
    {
        public static void Label(string text) { GUI.s_Texts.Add(text); }
        public static bool Button(string text) { return GUI.Pressed(text); }
        public static void Space(float pixels) { }
        public static void BeginHorizontal() { }
        public static void EndHorizontal() { }
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
    }
}
