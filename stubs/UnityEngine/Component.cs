// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour (life cycle, coroutines, messages).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject?.m_Transform; } }
        public override string name
        {
            get { return m_GameObject != null ? m_GameObject.name : base.name; }
            set { if (m_GameObject != null) m_GameObject.name = value; else base.name = value; }
        }
        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
        public bool CompareTag(string tag) { return m_GameObject.CompareTag(tag); }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }

        public Collider collider { get { return m_GameObject.collider; } }
        public Renderer renderer { get { return m_GameObject.renderer; } }

        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_GameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }

        internal void DestroyComponent()
        {
            if (this is MonoBehaviour mb) mb.Shutdown();
            m_GameObject?.m_Components.Remove(this);
            m_Destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;
        public bool enabled
        {
            get { return m_Enabled; }
            set { if (m_Enabled == value) return; m_Enabled = value; (this as MonoBehaviour)?.RefreshState(); }
        }
        public bool isActiveAndEnabled { get { return m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken, m_EnabledCalled, m_Started, m_ShutDown;

        // True while the behaviour gets Update and the other per-frame calls.
        internal bool IsLive { get { return m_EnabledCalled && !m_Destroyed; } }

        internal void RefreshState()
        {
            if (m_ShutDown) return;
            var go = m_GameObject;
            bool activeGo = !m_Destroyed && go != null && !go.m_IsAsset && go.activeInHierarchy;
            if (!activeGo) Coroutine.StopAll(this);
            if (activeGo && !m_Awoken)
            {
                m_Awoken = true;
                EngineHost.s_Behaviours.Add(this);
                CallMessage("Awake");
                activeGo = !m_Destroyed && !m_ShutDown && go.activeInHierarchy;
            }
            bool want = activeGo && m_Enabled;
            if (want && !m_EnabledCalled) { m_EnabledCalled = true; CallMessage("OnEnable"); }
            else if (!want && m_EnabledCalled) { m_EnabledCalled = false; CallMessage("OnDisable"); }
        }
        internal void Shutdown()
        {
            if (m_ShutDown) return;
            m_ShutDown = true;
            if (m_EnabledCalled) { m_EnabledCalled = false; CallMessage("OnDisable"); }
            if (m_Awoken) CallMessage("OnDestroy");
            Coroutine.StopAll(this);
            EngineHost.s_Behaviours.Remove(this);
        }

        // ---- messages: private or public instance methods found by name, cached per type ----
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static MethodInfo FindMethod(Type type, string name, int parameterCount)
        {
            var key = (type, name, parameterCount);
            if (s_Methods.TryGetValue(key, out var found)) return found;
            for (var t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == parameterCount);
            return s_Methods[key] = found;
        }
        // mode 0: a message without argument (the life cycle); 1: SendMessage without a value (a one-parameter method
        // gets the default); 2: with a value (a method without parameters is called too).
        internal bool CallMessage(string name, object arg = null, int mode = 0)
        {
            var t = GetType();
            // In mode 1, a method with one parameter gets that type's default value, whereas
            // Unity's SendMessage without a value logs an error that the function requires a
            // parameter.
            var m = mode == 2 ? FindMethod(t, name, 1) ?? FindMethod(t, name, 0)
                : mode == 1 ? FindMethod(t, name, 0) ?? FindMethod(t, name, 1) : FindMethod(t, name, 0);
            if (m == null) return false;
            var ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
            object result = EngineHost.Guard(() => m.Invoke(this, args));
            // Any message method that returns an enumerator is run as a coroutine here, Awake
            // included, whereas Unity refuses a coroutine Awake with an error.
            if (result is IEnumerator routine && !m_Destroyed) StartCoroutine(routine);
            return true;
        }

        // ---- coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new ArgumentNullException(nameof(routine));
            if (m_Destroyed || m_GameObject == null || m_GameObject.m_IsAsset || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return Coroutine.Start(this, routine, null);
        }
        public Coroutine StartCoroutine(string methodName)
        {
            var m = FindMethod(GetType(), methodName, 0);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var c = StartCoroutine((IEnumerator)m.Invoke(this, null));
            if (c != null) c.m_MethodName = methodName;
            return c;
        }
        public void StopCoroutine(IEnumerator routine) { Coroutine.Stop(this, c => c.m_Root == routine); }
        public void StopCoroutine(Coroutine routine) { Coroutine.Stop(this, c => c == routine); }
        public void StopCoroutine(string methodName) { Coroutine.Stop(this, c => c.m_MethodName == methodName); }
        public void StopAllCoroutines() { Coroutine.StopAll(this); }
    }
}
