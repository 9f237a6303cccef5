/*
 * Hides scenery standing between the main camera and this object. Each Update, Raycast collects
 * every MeshRenderer object under FragmentRoot-layer colliders on the camera-to-object line into
 * mBlockObjects. UpdateBlockObjects then compares that set with the previous frame's
 * mOldBlockObjects. It hides renderers that newly block the view and shows again those that no
 * longer do.
 */
using System.Collections.Generic;

using UnityEngine;

public class HideBlockObject : MonoBehaviour
{
#region Private Variables

    private Dictionary<int, GameObject> mBlockObjects = new Dictionary<int, GameObject>();

    private Dictionary<int, GameObject> mOldBlockObjects = new Dictionary<int, GameObject>();

#endregion

#region MonoDevelop

    private void Update()
    {
        Raycast();

        UpdateBlockObjects();
    }

#endregion

    private void UpdateBlockObjects()
    {
        if (mBlockObjects == null)  return;

        // Objects hit in both frames are removed from the old set here, leaving only those no
        // longer hit for the re-enable loop. Example: frame one hits A and B, so both hide. Frame
        // two hits B and C, so C hides, A is shown again and B stays hidden.
        foreach (KeyValuePair<int, GameObject> iter in mBlockObjects) {
            if (mOldBlockObjects.ContainsKey(iter.Key)) {
                mOldBlockObjects.Remove(iter.Key);
            } else {
                FadoutBlockObject(iter.Value);
            }
        }

        foreach (KeyValuePair<int, GameObject> iter in mOldBlockObjects) {
            if (iter.Value != null) {
                FadinBlockObject(iter.Value);
            }
        }

        // This frame's set becomes the baseline for the next comparison and is then cleared for
        // the next Raycast.
        mOldBlockObjects.Clear();

        foreach (KeyValuePair<int, GameObject> iter in mBlockObjects) {
            mOldBlockObjects[iter.Key] = iter.Value;
        }

        mBlockObjects.Clear();
    }

    private void FadoutBlockObject(GameObject iGameObject)
    {
        if (iGameObject == null) return;

        Renderer renderer = iGameObject.renderer;

        if (renderer != null) {
            renderer.enabled = false;
        }
    }

    private void FadinBlockObject(GameObject iGameObject)
    {
        if (iGameObject == null) return;

        Renderer renderer = iGameObject.renderer;

        if (renderer != null) {
            renderer.enabled = true;
        }
    }

    private void Raycast()
    {
        var mainCamera = Camera.main;

        if (mainCamera == null) return;

        Vector3 cameraPosition = mainCamera.transform.position;

        Vector3 subDirect = this.transform.position - cameraPosition;

        float distance = Vector3.Distance(cameraPosition, this.transform.position);

        // The ray ends at this object, so scenery behind it is never hidden.
        RaycastHit[] hits = Physics.RaycastAll(cameraPosition, subDirect.normalized, distance, 1 << LayerMask.NameToLayer("FragmentRoot"));
        
        foreach (RaycastHit hit in hits) {
            MeshRenderer[] renderers = hit.transform.GetComponentsInChildren<MeshRenderer>();

            foreach (MeshRenderer renderer in renderers) {
                GameObject go = renderer.gameObject;

                // Keying by GetHashCode stores a renderer object only once, even when several hits
                // reach it.
                if (!mBlockObjects.ContainsKey(go.GetHashCode())) {
                    mBlockObjects.Add(go.GetHashCode(), go);
                }
            }
        }
    }
}
