// Stand-in for the Unity engine: Resources (data files under EngineHost.ResourcesPath, blank placeholders for prefabs and art), TextAsset.
using System;
using System.Collections;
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
    // carries its data and its body part), then, after spaces, what its prefab sets ("mode=Battle", see Set), and the
    // placeholder is a GameObject (an asset: out of the scene, no life cycle) with that component. Each serialized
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
                    Set(go, value[0].Split('.'), value[1]);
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
                    f.SetValue(target, above ?? Blank(holder, f.Name, ft, v, depth));
                }
                else if (Cloner.IsSerializableClass(ft) && depth < MaxDepth)
                    f.SetValue(target, Blank(holder, f.Name, ft, v, depth));
            }
        }

        // A blank member named like its field: a child carrying the component (the child itself for a GameObject), or a
        // [Serializable] object (v, or a new one) whose children are grouped under a child of that name.
        static object Blank(GameObject holder, string name, Type type, object v, int depth)
        {
            var child = holder != null ? new GameObject(name) : null;
            child?.m_Transform.SetParent(holder.m_Transform, false);
            if (type == typeof(GameObject)) return child;
            if (!typeof(Component).IsAssignableFrom(type))
            {
                v = v ?? Cloner.Create(type);
                Fill(v, child, depth + 1);
                if (child != null && child.m_Transform.childCount == 0) Object.DestroyNow(child);
                return v;
            }
            var c = child.AddComponent(type);
            if (c != null && !(c is Transform)) Fill(c, child, depth + 1);
            return c;
        }

        // "path=value" sets what the prefab holds. The path's parts are fields of the scripts and widgets on the object reached
        // so far (the component or GameObject a field holds leads on), or, where none has that name, a child of that name,
        // made if missing. The value is a plain field's value; for an array or list field, how many blank members it holds;
        // for a Component or GameObject field, the path from the field's object to the one the prefab gives it (its blank
        // goes), or nothing where the prefab gives none; for a child, the scripts it carries, joined by '+'.
        static void Set(GameObject go, string[] path, string value)
        {
            var at = path.Take(path.Length - 1).Aggregate(go, Step);
            var name = path.Last();
            var f = Field(at, name, out var owner);
            if (f == null)
            {
                var child = Step(at, name);
                foreach (var type in value.Split('+')) Filled(child.AddComponent(EngineHost.FindType(type, typeof(MonoBehaviour))));
                return;
            }
            var ft = f.FieldType;
            if (ft.IsArray || Cloner.IsList(ft))
            {
                var type = ft.IsArray ? ft.GetElementType() : ft.GetGenericArguments()[0];
                var count = int.Parse(value, CultureInfo.InvariantCulture);
                var list = (IList)(ft.IsArray ? Array.CreateInstance(type, count) : Activator.CreateInstance(ft));
                for (int i = 0; i < count; i++)
                {
                    var member = Blank(at, name, type, null, 1);
                    if (ft.IsArray) list[i] = member; else list.Add(member);
                }
                f.SetValue(owner, list);
            }
            else if (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft))
            {
                var v = f.GetValue(owner);
                var own = (v as Component)?.gameObject ?? v as GameObject;
                if (own != null && (own.m_Transform.m_Parent != at.m_Transform || own.name != name)) own = null;    // not its blank
                var end = value.Length > 0 ? value.Split('.').Aggregate(at, Step) : null;
                if (own != null && own != end) Object.DestroyNow(own);
                f.SetValue(owner, end == null || ft == typeof(GameObject) ? end : end.GetComponent(ft) ?? Filled(end.AddComponent(ft)));
            }
            else f.SetValue(owner, ft.IsEnum ? Enum.Parse(ft, value) : Convert.ChangeType(value, ft, CultureInfo.InvariantCulture));
        }

        // The field of that name on one of the object's scripts or widgets, and that component.
        static FieldInfo Field(GameObject at, string name, out Component owner)
        {
            owner = at.GetComponents<MonoBehaviour>().FirstOrDefault(c => c.GetType().GetField(name) != null);
            return owner?.GetType().GetField(name);
        }

        // The object a path's part names below at: the one its field holds, else its child of that name, made if missing.
        static GameObject Step(GameObject at, string name)
        {
            var f = Field(at, name, out var owner);
            var v = f?.GetValue(owner);
            if (f != null) return v as GameObject ?? ((Component)v).gameObject;
            var child = at.m_Transform.Find(name, false)?.gameObject;
            if (child == null)
            {
                child = new GameObject(name);
                child.m_Transform.SetParent(at.m_Transform, false);
            }
            return child;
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
