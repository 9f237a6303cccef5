// Stand-in for the Unity engine: rendering, physics, audio, animation and navigation as inert holders of what is set on them.
using System.Collections.Generic;

namespace UnityEngine
{
    // ---- physics: nothing is ever hit ----
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        /// <summary>
        /// A zero-size box at the object's position, where Unity gives the world-space bounds of
        /// the collider's shape.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.ClosestPoint(position); }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }
    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }
    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;
    }
    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
    }
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Collider collider { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }
    public static class Physics
    {
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return new RaycastHit[0]; }
    }

    // ---- rendering ----
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (var go in EngineHost.AllSceneObjects())
                    if (go.tag == "MainCamera" && go.activeInHierarchy)
                        foreach (var c in go.GetComponents<Camera>()) if (c.enabled) return c;
                return null;
            }
        }
        // Plain maths: screen x/y map to world x/y around the camera, one unit a pixel; z is the distance along its forward.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var local = transform.InverseTransformPoint(position);
            return new Vector3(local.x + Screen.width / 2f, local.y + Screen.height / 2f, local.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.TransformPoint(new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, position.z));
        }
    }

    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
    public enum LightShadows { None = 0, Hard = 1, Soft = 2 }
    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public LightShadows shadows { get; set; }
        // The lights of that type in the scene (on that layer, or on any when layer is int.MaxValue).
        public static Light[] GetLights(LightType type, int layer)
        {
            var lights = new List<Light>();
            foreach (var go in EngineHost.AllSceneObjects())
                if (go.layer == layer || layer == int.MaxValue)
                    foreach (var l in go.GetComponents<Light>()) if (l.type == type) lights.Add(l);
            return lights.ToArray();
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Returns a new shader for any name, where Unity returns null when no shader of that name
        /// exists.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
        public bool isSupported { get { return true; } }
    }
    public class Material : Object
    {
        readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();
        internal Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Shader shader { get; set; }
        /// <summary>
        /// Kept apart from the property table, so GetColor("_Color") doesn't see it, while Unity's
        /// color reads and writes the _Color property.
        /// </summary>
        public Color color { get; set; } = Color.white;
        /// <summary>
        /// True only for names set through SetColor or SetFloat, where Unity asks the material's
        /// shader.
        /// </summary>
        public bool HasProperty(string propertyName) { return m_Properties.ContainsKey(propertyName); }
        public void SetColor(string propertyName, Color color) { m_Properties[propertyName] = color; }
        public Color GetColor(string propertyName) { return m_Properties.TryGetValue(propertyName, out var v) && v is Color c ? c : default; }
        public void SetFloat(string propertyName, float value) { m_Properties[propertyName] = value; }
        public float GetFloat(string propertyName) { return m_Properties.TryGetValue(propertyName, out var v) && v is float f ? f : 0f; }
    }
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; }
        /// <summary>
        /// Both names share one field, while Unity's material getter gives this renderer its own
        /// copy and sharedMaterial the shared asset.
        /// </summary>
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class TextMesh : Component
    {
        public string text { get; set; } = "";
    }
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play(bool withChildren) { isPlaying = true; }
        public void Stop(bool withChildren) { isPlaying = false; }
    }

    // ---- audio: stores what it is told, plays nothing ----
    public class AudioClip : Object
    {
        public float length { get { return 0f; } }
    }
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        /// <summary>
        /// Only stored: nothing plays the clip when the object wakes, as Unity does when this is
        /// true.
        /// </summary>
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
    }
    public class AudioListener : Behaviour { }

    // ---- animation: stores the state asked for and the parameters, plays nothing ----
    public class AnimationClip : Object
    {
        public float length { get { return 0f; } }
    }
    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get { return new AnimationClip[0]; } }
    }
    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        readonly HashSet<string> m_Triggers = new HashSet<string>();
        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        internal string m_State;
        public void Play(string stateName) { m_State = stateName; }
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { m_State = stateName; }
        public void SetFloat(string name, float value) { m_Floats[name] = value; }
        public float GetFloat(string name) { return m_Floats.TryGetValue(name, out var v) ? v : 0f; }
        public void SetTrigger(string name) { m_Triggers.Add(name); }
        public void ResetTrigger(string name) { m_Triggers.Remove(name); }
    }

    // ---- navigation: no mesh; a path is the straight line ----
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination { get; set; }
        public float speed { get; set; } = 3.5f;
        public float stoppingDistance { get; set; }
        public bool pathPending { get { return false; } }
        public float remainingDistance { get { return Vector3.Distance(transform.position, destination); } }
        public bool SetDestination(Vector3 target) { destination = target; return true; }
    }
    public sealed class NavMeshPath
    {
        public Vector3[] corners { get; internal set; } = new Vector3[0];
    }
    public static class NavMesh
    {
        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.corners = new[] { sourcePosition, targetPosition };
            return true;
        }
    }

    // ---- asset bundles hold nothing ----
    public class AssetBundle : Object
    {
        public bool Contains(string name) { return false; }
        public Object Load(string name) { return null; }
        /// <summary>
        /// The argument is ignored; Unity uses it to decide whether assets already loaded are
        /// destroyed too.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { m_Destroyed = true; }
    }
}
