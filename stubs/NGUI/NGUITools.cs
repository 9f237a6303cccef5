// Stand-in for the NGUI widget kit: NGUITools, UICamera, UIFollowTarget.
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
    public static float soundVolume = 1f;

    // A copy of prefab under parent, named like it, at the parent's origin, on the parent's layer.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        go.name = prefab.name;
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    public static void SetChildLayer(Transform t, int layer)
    {
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform child = t.GetChild(i);
            child.gameObject.layer = layer;
            SetChildLayer(child, layer);
        }
    }

    // Takes the object out of its parent at once, then destroys it.
    public static void Destroy(Object obj)
    {
        if (obj == null) return;
        GameObject go = obj as GameObject;
        if (go != null) go.transform.parent = null;
        Object.Destroy(obj);
    }

    internal static List<Transform> ActiveChildren(Transform t)
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform child = t.GetChild(i);
            if (child.gameObject.activeSelf) list.Add(child);
        }
        return list;
    }
}

public class UICamera : MonoBehaviour
{
    // The object under the pointer (the host sets it while it touches one) and the world point touched.
    public static GameObject hoveredObject;
    public static Vector3 lastWorldPosition;

    // Whether the screen point is over a widget: the UI draws nothing here, so only what the host touched.
    public static bool Raycast(Vector3 inPos) { return hoveredObject != null; }
}

// Keeps its object over a target: the target's screen point plus an offset.
public class UIFollowTarget : MonoBehaviour
{
    [System.NonSerialized] public Transform target;
    public Vector3 offset;

    void LateUpdate()
    {
        if (target == null) return;
        Camera cam = Camera.main;
        Vector3 p = cam != null ? cam.WorldToScreenPoint(target.position) : target.position;
        transform.localPosition = new Vector3(p.x + offset.x, p.y + offset.y, offset.z);
    }
}
