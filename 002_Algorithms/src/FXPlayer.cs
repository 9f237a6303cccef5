/*
 * Spawns particle effects and a camera-follow effect on this object from comma-separated argument
 * strings. PlayFX passes its string through TweenEventData.GetParameter and parses the result. It
 * then instantiates the asset, can parent it along a child path, places it, and may invoke
 * sendAttack. isSendAttack reads the same argument layout to find the attack flag. LockCamera and
 * UnlockCamera share mLookat, so at most one Lookat effect exists until it is unlocked.
 */
using System;

using System.Collections.Generic;

using UnityEngine;


public class FXPlayer : MonoBehaviour
{
#region Protected Methods

    #region FX

    /// <summary>
    /// Layout after lookup: field 0 is the mode (soundID), 1 the asset ID, 2 the auto-destroy
    /// delay, 3-5 the offset, 6 the local flag and 7 the child path. In the local layout, 8 is the
    /// attack flag and 9-11 the rotation; in the world layout, 7 is the attack flag and 8-10 the
    /// rotation. Example: "3,12,2.5,0,1,0,true,Root/Hips,true,0,90,0" parents the effect under Hips
    /// and destroys it after 2.5 s. It may invoke sendAttack and sets local position (0,1,0) and
    /// local rotation (0,90,0).
    /// </summary>
    private void PlayFX(string iData)
    {
        iData = GetComponent<TweenEventData>().GetParameter(iData);
        if (string.IsNullOrEmpty(iData)) return;

        string[] argsList = iData.Split(',');
        // At least six fields are needed, and any parse failure below drops the effect without an
        // error.
        if (argsList == null || argsList.Length < 6) return;

        // 計算參數
        int soundID = -1;

        if (!int.TryParse(argsList[0], out soundID)) return;

        float delayTime = 0.0f;
        if (!float.TryParse(argsList[2], out delayTime)) return;

        int fxID = -1;
        if (!int.TryParse(argsList[1], out fxID)) return;

        UnityEngine.Object fx = Singleton<AssetManager>.Instance.LoadAssetFormResourceWithAssetID(fxID);
        if (fx == null) return;

        float x = 0.0f;
        float y = 0.0f;
        float z = 0.0f;

        if (!float.TryParse(argsList[3], out x) ||
            !float.TryParse(argsList[4], out y) ||
            !float.TryParse(argsList[5], out z))
        {
            return;
        }

        Vector3 offset = new Vector3(x, y, z);

        bool local = true;

        if (argsList.Length >= 7)
        {
            // bool.TryParse writes false on failure, so an unreadable seventh field turns local
            // off instead of keeping the default true.
            bool.TryParse(argsList[6], out local);
        }

        List<String> findPath = new List<string>();
        if (argsList.Length >= 8)
        {
            String findStr = argsList[7];
            if (findStr == null)
            {
                findPath = null;
            }
            else
            {
                // The path is used only when local is true; in the world layout field 7 holds the
                // attack flag instead.
                findPath.AddRange(findStr.Split('/'));
            }
        }

        Transform targetTrans = transform;

        GameObject instanceFX = (Instantiate(fx) as GameObject);

        // A delay of zero or less adds no AutoDestroy, so the instance stays alive.
        if (delayTime > 0.0f)
        {
            AutoDestroy selfDestroyData = instanceFX.AddComponent<AutoDestroy>();
            selfDestroyData.delayTime = delayTime;
        }

        if(local)
        {
            if (findPath == null || findPath.Count == 0)
            {
                instanceFX.transform.parent = transform;
            }
            else
            {
                // The loop starts at index 1, so the first segment is skipped; "Root/Hips/Spine"
                // looks up Hips under this transform, then Spine under Hips.
                for (int i = 1; i < findPath.Count; ++i)
                {
                    string partName = findPath[i];

                    Transform temp = targetTrans.Find(partName);

                    // A missing segment abandons the walk and falls back to this transform as the
                    // parent.
                    if (temp == null) {
                        string pathStr = string.Empty;
                        foreach (string findStr in findPath) {
                            pathStr = pathStr + findStr + "/";
                        }

                        targetTrans = transform;

                        break;
                    }

                    targetTrans = temp;

                }

                instanceFX.transform.parent = targetTrans;
            }
        }

        // Mode 2 or higher with a true attack flag invokes sendAttack, if a listener has been
        // assigned.
        if(soundID >= 2 && isSendAttack(argsList) && sendAttack != null)
        {
            sendAttack.Invoke();
        }

        Vector3 rotat = Vector3.zero;

        Vector3 hitOffset = Vector3.zero;

        if (soundID >= 3)
        {
            // Rotation starts one index later in the local layout because field 8 holds the attack
            // flag there, so local needs 12 fields and world needs 11. With too few fields the new
            // instance is destroyed.
            if (argsList.Length < (local ? 12 : 11))
            {
                Destroy(instanceFX);
                return;
            }

            float rotX = 0.0f;
            float rotY = 0.0f;
            float rotZ = 0.0f;

            if (local)
            {
                if (!float.TryParse(argsList[9], out rotX) ||
                    !float.TryParse(argsList[10], out rotY) ||
                    !float.TryParse(argsList[11], out rotZ))
                {
                    return;
                }
            }
            else
            {
                if (!float.TryParse(argsList[8], out rotX) ||
                    !float.TryParse(argsList[9], out rotY) ||
                    !float.TryParse(argsList[10], out rotZ))
                {
                    return;
                }
            }

            rotat = new Vector3(rotX, rotY, rotZ);
        }

        // 位置
        if(soundID >= 3)
        {
            // Local mode-3 effects use the raw offset and parsed rotation relative to their
            // parent.
            if(local)
            {
                instanceFX.transform.localPosition = offset;
                instanceFX.transform.localRotation = Quaternion.Euler(rotat);
            }
            else
            {
    			// The offset is rotated by the target's rotation before it is added. For example,
    			// a target at (10,0,0) yawed 90 degrees with offset (0,0,2) puts the effect at
    			// (12,0,0).
    			instanceFX.transform.position = targetTrans.position + targetTrans.rotation * offset;
            	instanceFX.transform.rotation = targetTrans.rotation;
            }
        }
        else
        {
            // Below mode 3 the rotation fields are ignored, and even a parented effect is placed
            // in world space from targetTrans.
            instanceFX.transform.position = targetTrans.position + targetTrans.rotation * offset;
            instanceFX.transform.rotation = targetTrans.rotation;
        }
    }
    #endregion

    #region VFX

    /// <summary>
    /// Exactly one argument, a prefab name under VFX_PATH, is accepted, and nothing happens while
    /// an earlier effect is still held.
    /// </summary>
    private void LockCamera(string iData)
    {
        if (mLookat != null) return;

        if (string.IsNullOrEmpty(iData)) return;

        string[] argsList = iData.Split(',');
        if (argsList == null || argsList.Length != 1) return;

        // 計算參數
        string vfxFile = VFX_PATH + argsList[0];
        GameObject vfxObject = Resources.Load(vfxFile, typeof(GameObject)) as GameObject;
        if (vfxObject == null) return;

        // 位置
        GameObject instanceVFX = (Instantiate(vfxObject) as GameObject);
        instanceVFX.transform.position = transform.position;
        instanceVFX.transform.rotation = transform.rotation;

        instanceVFX.transform.parent = transform;

        mLookat = instanceVFX.GetComponent<Lookat>();

        // A prefab without a Lookat component is discarded, so mLookat only holds a usable effect.
        if (mLookat == null)
        {
            Destroy(instanceVFX);
            return;
        }
    }

    /// <summary>
    /// Destroys a child of this transform found by name; a name that is not found does nothing.
    /// </summary>
    private void DeleteFX(string iFXName)
    {
        Transform trans = transform.FindChild(iFXName);
        if (trans != null)
        {
            Destroy(trans.gameObject);
        }
    }

    /// <summary>
    /// Clearing mLookat lets the next LockCamera spawn a new effect.
    /// </summary>
    public void UnlockCamera()
    {
        if (mLookat != null)
        {
            Destroy(mLookat.gameObject);
            mLookat = null;
        }
    }

    /// <summary>
    /// Returns false when there are no fields, the mode is unreadable or below 2, there are too few
    /// fields, or the flag does not parse. Field 6 decides whether the flag is read from index 8
    /// (local) or index 7.
    /// </summary>
    public static bool isSendAttack(string[] iArgs)
    {
        bool result = false;

        if (iArgs == null || iArgs.Length == 0)
        {
            return result;
        }

        int soundID = -1;

        if (!int.TryParse(iArgs[0], out soundID)) return result;

        if(soundID >= 2)
        {
            // 需要偵測
            if(iArgs.Length < 7)
            {
                return false;
            }

            bool local = true;
            bool.TryParse(iArgs[6], out local);

            if (local)
            {
                if(iArgs.Length < 9)
                {
                    return false;
                }

                bool.TryParse(iArgs[8], out result);
            }
            else
            {
                if (iArgs.Length < 8)
                {
                    return false;
                }

                bool.TryParse(iArgs[7], out result);
            }

        }

        return result;
    }

    #endregion
#endregion

#region Variables

    private const string FX_PATH = "Art/Prefar/Particle/";
    private const string VFX_PATH = "Assets/Ogre/ogre0001/";

    public Action sendAttack;

#endregion

#region Private Variables

    private Lookat mLookat;

#endregion
}
