// Stand-in for the Unity engine: GameObject (components, active state, tags, find, messages).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal readonly Transform m_Transform;
        internal bool m_IsAsset;
        internal bool m_Placeholder, m_Blank; // part of a placeholder prefab or a copy of one; below its root (see Placeholder)
        bool m_ActiveSelf = true;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            m_Transform = new Transform { m_GameObject = this };
            m_Components.Add(m_Transform);
            m_IsAsset = EngineHost.s_AssetMode > 0;
            if (!m_IsAsset) EngineHost.s_Roots.Add(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        /// <summary>
        /// Any string compares here, while Unity reports an error when the tag is not defined in
        /// its tag list.
        /// </summary>
        public bool CompareTag(string tag) { return this.tag == tag; }

        // ---- active state ----
        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy { get { return m_ActiveSelf && (m_Transform.m_Parent == null || m_Transform.m_Parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value)
        {
            // A destroyed object ignores the call here, where Unity throws a
            // MissingReferenceException.
            if (m_ActiveSelf == value || m_Destroyed) return;
            m_ActiveSelf = value;
            RefreshTree();
        }
        internal IEnumerable<GameObject> Subtree()
        {
            yield return this;
            foreach (var child in m_Transform.m_Children.ToArray())
                foreach (var g in child.gameObject.Subtree()) yield return g;
        }
        // Calls Awake/OnEnable/OnDisable where the live state of a behaviour changed.
        internal void RefreshTree()
        {
            foreach (var g in Subtree().ToList())
                foreach (var c in g.m_Components.ToArray())
                    if (c is MonoBehaviour mb) mb.RefreshState();
        }
        internal void DestroyTree()
        {
            if (m_Destroyed) return;
            var all = Subtree().ToList();
            foreach (var g in all)
                foreach (var c in g.m_Components.ToArray())
                    if (c is MonoBehaviour mb) mb.Shutdown();
            var parent = m_Transform.m_Parent;
            if (parent != null) parent.m_Children.Remove(m_Transform);
            else EngineHost.s_Roots.Remove(this);
            m_Transform.m_Parent = null;
            foreach (var g in all)
            {
                g.m_Destroyed = true;
                foreach (var c in g.m_Components) c.m_Destroyed = true;
            }
        }

        // ---- components ----
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return m_Transform;
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (FindComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
            if (componentType.IsAbstract || !typeof(Component).IsAssignableFrom(componentType))
            {
                Debug.LogError("AddComponent: cannot add " + componentType.Name);
                return null;
            }
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (c is MonoBehaviour mb) mb.RefreshState();
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return FindComponent(type) ?? Blank(type, m_Blank); }
        internal Component FindComponent(Type type) { return m_Components.FirstOrDefault(c => !c.m_Destroyed && type.IsInstanceOfType(c)); }
        // A placeholder's object asked for a component it doesn't carry: that one, blank, where the rules give it (see Placeholder).
        Component Blank(Type type, bool scripts)
        {
            var blank = m_Placeholder && !m_Destroyed ? Placeholder.BlankComponent(type, scripts) : null;
            return blank == null ? null : Placeholder.Filled(AddComponent(blank));
        }
        public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }
        internal Component[] GetComponents(Type type) { return m_Components.Where(c => !c.m_Destroyed && type.IsInstanceOfType(c)).ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            var found = GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
            return found != null ? found : (T)(object)Blank(typeof(T), false);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<Component>();
            Collect(this, typeof(T), includeInactive, list);
            return list.Cast<T>().ToArray();
        }
        static void Collect(GameObject go, Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            list.AddRange(go.GetComponents(type));
            foreach (var child in go.m_Transform.m_Children.ToArray()) Collect(child.gameObject, type, includeInactive, list);
        }
        public T GetComponentInParent<T>()
        {
            // The walk up here ignores active state, while Unity's GetComponentInParent skips
            // inactive objects unless asked to include them.
            for (var t = m_Transform; t != null; t = t.m_Parent)
            {
                var c = t.gameObject.FindComponent(typeof(T));
                if (c != null) return (T)(object)c;
            }
            return default;
        }

        // old per-type accessors
        public Collider collider { get { return GetComponent<Collider>(); } }
        /// <summary>
        /// Each returns GetComponent here, while current Unity marks these properties obsolete as
        /// errors, so code using them does not compile against it.
        /// </summary>
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

        // ---- messages ----
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            // Delivery here ignores active state, whereas Unity sends no message to an inactive
            // object.
            if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        bool Deliver(string methodName, object value)
        {
            bool any = false;
            foreach (var c in m_Components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_Destroyed) any |= mb.CallMessage(methodName, value, value == null ? 1 : 2);
            return any;
        }

        // ---- finding scene objects ----
        public static GameObject Find(string name)
        {
            var parts = name.Split('/');
            bool rooted = name.StartsWith("/");
            if (rooted) parts = parts.Skip(1).ToArray();
            foreach (var go in rooted ? EngineHost.s_Roots.ToList() : EngineHost.AllSceneObjects())
            {
                if (go.name != parts[0] || !go.activeInHierarchy) continue;
                var t = parts.Length == 1 ? go.transform : go.transform.Find(string.Join("/", parts.Skip(1)), false);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
    }
}
