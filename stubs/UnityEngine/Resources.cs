// Stand-in for the Unity engine: Resources (data files under EngineHost.ResourcesPath, blank placeholders for prefabs and art), TextAsset.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            this.bytes = bytes;
            using (var reader = new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true)) text = reader.ReadToEnd();
        }
        public string text { get; }
        public byte[] bytes { get; }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public static class Resources
    {
        // Placeholders are assets: the same path gives the same object (files are read at each load).
        internal static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            var file = FindPath(path, false);
            if (systemTypeInstance == typeof(TextAsset) || (file != null && systemTypeInstance.IsAssignableFrom(typeof(TextAsset))))
                return file != null ? new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file)) : null;
            var key = EngineHost.ResourcesPath + "|" + path + "|" + systemTypeInstance.FullName;
            if (!s_Cache.TryGetValue(key, out var cached) || cached == null) s_Cache[key] = cached = Placeholder.Make(path, systemTypeInstance);
            return cached;
        }

        // Every file in that folder and below, as TextAssets.
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            var dir = FindPath(path, true);
            if (dir == null || !systemTypeInstance.IsAssignableFrom(typeof(TextAsset))) return new Object[0];
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Where(f => !f.EndsWith(".meta")).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => (Object)new TextAsset(Path.GetFileNameWithoutExtension(f), File.ReadAllBytes(f))).ToArray();
        }

        public static ResourceRequest LoadAsync(string path) { return new ResourceRequest { asset = Load(path) }; }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

        // <ResourcesPath>/<path> with any extension; each part matched without regard to case.
        static string FindPath(string path, bool directory)
        {
            var current = EngineHost.ResourcesPath;
            var parts = path.Replace('\\', '/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length; i++)
            {
                if (!Directory.Exists(current)) return null;
                bool last = i == parts.Length - 1;
                string next = Directory.GetDirectories(current).FirstOrDefault(d => string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase));
                if (last && !directory)
                    next = Directory.GetFiles(current).Where(f => !f.EndsWith(".meta") && string.Equals(Path.GetFileNameWithoutExtension(f), parts[i], StringComparison.OrdinalIgnoreCase))
                        .OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
                if (next == null) return null;
                current = next;
            }
            return current;
        }
    }

    // A prefab has no file: its path's last part names the MonoBehaviour it carries (or several, joined by '+', as a model
    // carries its data and its body part), then, after spaces, the values its prefab sets on their fields ("mode=Battle"),
    // and the placeholder is a GameObject (an asset: out of the scene, no life cycle) with that component. Each serialized
    // field that holds a Component or GameObject and is null gets a blank child of that name and type, filled the same way;
    // [Serializable] classes are created and filled, their children grouped under a child named like the field; arrays,
    // lists and strings are made empty rather than null, as Unity's serializer leaves them. A field typed as a script that
    // an ancestor carries points at that ancestor (a cell's field for the screen it sits in). The whole tree stays a
    // placeholder, clones included: a child looked up by name that isn't there is a blank child of that name
    // (Transform.Find); a widget, collider, renderer or animator asked of one of its objects (GetComponent), or of a part of
    // the tree that holds none (GetComponentInChildren), is there on the object asked, blank, and so is one of the game's
    // scripts asked of a blank child.
    internal static class Placeholder
    {
        const int MaxDepth = 6;

        internal static Object Make(string path, Type asked)
        {
            var values = path.Replace('\\', '/').Split('/').Last().Split(' ');
            var names = values[0].Split('+');
            var name = names[0];
            var named = EngineHost.FindType(name, typeof(MonoBehaviour)) ?? EngineHost.FindType(name, typeof(ScriptableObject));
            if (typeof(ScriptableObject).IsAssignableFrom(asked) || (asked == typeof(Object) && named != null && typeof(ScriptableObject).IsAssignableFrom(named)))
            {
                var soType = named != null && asked.IsAssignableFrom(named) ? named : asked;
                if (soType.IsAbstract) return null;
                var so = ScriptableObject.CreateInstance(soType);
                so.name = name;
                Fill(so, null, 0);
                return so;
            }
            bool wantsComponent = typeof(Component).IsAssignableFrom(asked);
            if (!wantsComponent && asked != typeof(GameObject) && asked != typeof(Object))
            {
                var blank = (Object)Cloner.Create(asked);
                blank.name = name;
                return blank;
            }
            if (named != null && !typeof(MonoBehaviour).IsAssignableFrom(named)) named = null;
            if (wantsComponent && (named == null || !asked.IsAssignableFrom(named))) named = asked.IsAbstract ? null : asked;
            EngineHost.s_AssetMode++;
            try
            {
                var go = new GameObject(name);
                var c = named != null ? go.AddComponent(named) : null;
                if (c != null && !(c is Transform)) Fill(c, go, 0);
                foreach (var more in names.Skip(1).Select(n => EngineHost.FindType(n, typeof(MonoBehaviour))).Where(t => t != null))
                    Fill(go.AddComponent(more), go, 0);
                foreach (var value in values.Skip(1).Select(v => v.Split('=')))
                    foreach (var mb in go.GetComponents<MonoBehaviour>())
                    {
                        var f = mb.GetType().GetField(value[0]);
                        if (f != null) f.SetValue(mb, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, value[1]) : Convert.ChangeType(value[1], f.FieldType, CultureInfo.InvariantCulture));
                    }
                Mark(go);
                return wantsComponent ? (Object)c : go;
            }
            finally { EngineHost.s_AssetMode--; }
        }

        static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && t != typeof(object) && t != typeof(MonoBehaviour) && t != typeof(Behaviour)
                 && t != typeof(Component) && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly)
                        yield return f;
        }

        // holder: the GameObject that carries target (null for a ScriptableObject: no children are made).
        static void Fill(object target, GameObject holder, int depth)
        {
            foreach (var f in SerializedFields(target.GetType()))
            {
                var ft = f.FieldType;
                var v = f.GetValue(target);
                if (ft == typeof(string)) { if (v == null) f.SetValue(target, ""); }
                else if (ft.IsArray) { if (v == null && ft.GetArrayRank() == 1) f.SetValue(target, Array.CreateInstance(ft.GetElementType(), 0)); }
                else if (Cloner.IsList(ft)) { if (v == null) f.SetValue(target, Activator.CreateInstance(ft)); }
                else if (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft))
                {
                    if (v as Object != null || holder == null || depth >= MaxDepth || ft.IsAbstract
                        || ft == typeof(Component) || ft == typeof(Behaviour) || ft == typeof(MonoBehaviour)) continue;
                    var above = IsScript(ft) ? Ancestor(holder, ft) : null;
                    if (above != null) { f.SetValue(target, above); continue; }
                    var child = new GameObject(f.Name);
                    child.m_Transform.SetParent(holder.m_Transform, false);
                    if (ft == typeof(GameObject)) { f.SetValue(target, child); continue; }
                    var c = child.AddComponent(ft);
                    if (c != null && !(c is Transform)) Fill(c, child, depth + 1);
                    f.SetValue(target, c);
                }
                else if (Cloner.IsSerializableClass(ft) && depth < MaxDepth)
                {
                    if (v == null) { v = Cloner.Create(ft); f.SetValue(target, v); }
                    GameObject group = null;
                    if (holder != null)
                    {
                        group = new GameObject(f.Name);
                        group.m_Transform.SetParent(holder.m_Transform, false);
                    }
                    Fill(v, group, depth + 1);
                    if (group != null && group.m_Transform.childCount == 0) Object.DestroyNow(group);
                }
            }
        }

        // The game's own scripts, not the engine's components or the widget kit's.
        static bool IsScript(Type t) { return typeof(MonoBehaviour).IsAssignableFrom(t) && t.Assembly != typeof(Object).Assembly && !IsWidget(t); }
        // The widget kit's components carry a menu path under "NGUI/".
        static bool IsWidget(Type t)
        {
            var menu = (AddComponentMenu)Attribute.GetCustomAttribute(t, typeof(AddComponentMenu), true);
            return menu != null && menu.m_MenuName.StartsWith("NGUI/");
        }

        static Component Ancestor(GameObject holder, Type type)
        {
            for (var t = holder.m_Transform.m_Parent; t != null; t = t.m_Parent)
            {
                var c = t.gameObject.FindComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        // What a placeholder object gives when asked for a component it doesn't carry: a widget, collider, renderer or animator
        // of that type (a box collider for any collider, a mesh renderer for any renderer), or, when scripts are given too,
        // that script.
        internal static Type BlankComponent(Type asked, bool scripts)
        {
            if (typeof(Collider).IsAssignableFrom(asked)) return asked.IsAbstract || asked == typeof(Collider) ? typeof(BoxCollider) : asked;
            if (typeof(Renderer).IsAssignableFrom(asked)) return asked == typeof(Renderer) ? typeof(MeshRenderer) : asked;
            if (asked == typeof(Animator)) return asked;
            return typeof(Component).IsAssignableFrom(asked) && !asked.IsAbstract && (IsWidget(asked) || scripts && IsScript(asked)) ? asked : null;
        }

        // A component added to a placeholder's object, filled as the prefab's would be.
        internal static Component Filled(Component c)
        {
            if (!(c is Transform)) Fill(c, c.gameObject, 1);
            Mark(c.gameObject);
            return c;
        }

        // The tree below root is a placeholder's, its objects below root blank children.
        static void Mark(GameObject root)
        {
            foreach (var g in root.Subtree()) { g.m_Placeholder = true; g.m_Blank |= g != root; }
        }

        internal static Transform BlankChild(Transform parent, string name)
        {
            var child = new GameObject(name) { m_Placeholder = true, m_Blank = true };
            child.m_Transform.SetParent(parent, false);
            return child.m_Transform;
        }
    }
}
