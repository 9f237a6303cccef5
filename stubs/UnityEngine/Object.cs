// Stand-in for the Unity engine: UnityEngine.Object (identity, destroyed-is-null, Instantiate, Destroy, Find).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextId;
        readonly int m_InstanceID = ++s_NextId;
        internal bool m_Destroyed;
        string m_Name = "";

        public virtual string name { get { return m_Name; } set { m_Name = value; } }
        public override string ToString() { return IsNull(this) ? "null" : name + " (" + GetType().FullName + ")"; }
        public override int GetHashCode() { return m_InstanceID; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

        static bool IsNull(Object o) { return (object)o == null || o.m_Destroyed; }
        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            return xn || yn ? xn && yn : ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        // ---- Destroy ----
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineHost.ScheduleDestroy(obj, Time.time + Math.Max(0f, t));
        }
        public static void DestroyImmediate(Object obj) { DestroyNow(obj); }
        /// <summary>
        /// The flag is ignored here; Unity refuses to destroy an asset unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyNow(obj); }
        /// <summary>
        /// Empty here; in Unity the object then survives the loading of a new scene.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        internal static void DestroyNow(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Transform tr) tr.gameObject.DestroyTree();
            else if (obj is Component c) c.DestroyComponent();
            else obj.m_Destroyed = true;
        }

        // ---- Find: active scene objects ----
        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var list = new List<T>();
            foreach (var go in EngineHost.AllSceneObjects())
                if (go.activeInHierarchy) list.AddRange(go.GetComponents<T>());
            return list.ToArray();
        }

        // ---- Instantiate ----
        public static Object Instantiate(Object original) { return Cloner.Clone(original, false, default, default); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, true, position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, false, default, default); }
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Sets the name to the type's name; Unity leaves a new instance's name empty.
        /// </summary>
        public static ScriptableObject CreateInstance(Type type) { var o = (ScriptableObject)Activator.CreateInstance(type, true); o.name = type.Name; return o; }
    }
}
