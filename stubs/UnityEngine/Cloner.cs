// Stand-in for the Unity engine: Object.Instantiate's deep copy of a GameObject tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    // Copies what Unity's serializer would carry, private fields included: plain values, structs, strings, references to
    // engine objects (those inside the copied tree point at their copies), arrays and List<> of such, and [Serializable]
    // classes. Delegates, dictionaries and other classes keep the value the new instance's constructor gave them.
    internal static class Cloner
    {
        const BindingFlags Fields = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                var copy = (Object)Create(original.GetType());
                map[original] = copy;
                CopyFields(original, copy, map, 0);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject root;
            EngineHost.s_AssetMode++;
            try { root = Shell(srcGo, map); }
            finally { EngineHost.s_AssetMode--; }
            foreach (var pair in map.ToList())
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, map, 0);
            root.name = srcGo.name + "(Clone)";
            EngineHost.s_Roots.Add(root);
            foreach (var g in root.Subtree()) g.m_IsAsset = false;
            if (place) { root.m_Transform.position = position; root.m_Transform.rotation = rotation; }
            root.RefreshTree();
            return (Object)map[original];
        }

        static GameObject Shell(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name) { tag = src.tag, layer = src.layer, m_Placeholder = src.m_Placeholder, m_Blank = src.m_Blank };
            if (!src.activeSelf) go.SetActive(false);
            map[src] = go;
            map[src.m_Transform] = go.m_Transform;
            go.m_Transform.m_LocalPosition = src.m_Transform.m_LocalPosition;
            go.m_Transform.m_LocalRotation = src.m_Transform.m_LocalRotation;
            go.m_Transform.m_LocalScale = src.m_Transform.m_LocalScale;
            foreach (var comp in src.m_Components)
            {
                if (comp is Transform || comp.m_Destroyed) continue;
                var c = (Component)Create(comp.GetType());
                c.m_GameObject = go;
                if (comp is Behaviour b) ((Behaviour)c).m_Enabled = b.m_Enabled;
                go.m_Components.Add(c);
                map[comp] = c;
            }
            foreach (var child in src.m_Transform.m_Children)
            {
                var cg = Shell(child.gameObject, map);
                cg.m_Transform.m_Parent = go.m_Transform;
                go.m_Transform.m_Children.Add(cg.m_Transform);
            }
            return go;
        }

        internal static object Create(Type t)
        {
            return t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);
        }

        static bool IsEngineBase(Type t)
        {
            return t == typeof(object) || t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour)
                || t == typeof(MonoBehaviour) || t == typeof(ScriptableObject);
        }
        internal static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }
        internal static bool IsSerializableClass(Type t)
        {
            return t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t)
                && !typeof(Object).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly && !(t.Namespace ?? "").StartsWith("System");
        }
        static bool Copyable(Type t)
        {
            if (t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || IsSerializableClass(t)) return true;
            // Arrays of arrays and lists of lists pass this test, though Unity's serializer does
            // not carry such nested collections.
            if (t.IsArray) return t.GetArrayRank() == 1 && Copyable(t.GetElementType());
            return IsList(t) && Copyable(t.GetGenericArguments()[0]);
        }

        static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
        {
            // Private fields without [SerializeField] are copied here too, whereas Unity's
            // Instantiate leaves them at the values the new instance's constructor gives them.
            for (var t = src.GetType(); !IsEngineBase(t); t = t.BaseType)
                foreach (var f in t.GetFields(Fields))
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly && Copyable(f.FieldType))
                        f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
        }

        static object CopyValue(object v, Dictionary<object, object> map, int depth)
        {
            // A null [Serializable] class field stays null here, whereas Unity's serializer never
            // keeps one null and puts a new instance in it.
            if (v == null || v is string || v.GetType().IsValueType) return v;
            // A value reached twice stays one shared object in the copy, whereas Unity's
            // serializer, without [SerializeReference], gives each field that held it a separate
            // copy.
            if (map.TryGetValue(v, out var done)) return done;
            if (v is Object || depth > 10) return v;
            if (v is Array a)
            {
                var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                map[v] = na;
                for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
                return na;
            }
            if (v is IList list && IsList(v.GetType()))
            {
                var nl = (IList)Activator.CreateInstance(v.GetType());
                map[v] = nl;
                foreach (var x in list) nl.Add(CopyValue(x, map, depth + 1));
                return nl;
            }
            var n = Create(v.GetType());
            map[v] = n;
            CopyFields(v, n, map, depth + 1);
            return n;
        }
    }
}
