/*
 * Keeps a single, lazily created AudioListener that can be attached to any object. The listener
 * property builds it on first use, and SetListener reparents it. Update turns it each frame to
 * face the main camera's horizontal direction.
 */
using UnityEngine;

[RequireComponent(typeof(AudioListener))]
public class FixedAudioListener : MonoBehaviour
{
#region Singleton Method

    private static AudioListener mInstance = null;

    public static AudioListener listener
    {
        get
        {
            if (mInstance == null) 
            {
                mInstance = CreateNewAudioInstener();
            }

            return mInstance;
        }
	}

    /// <summary>
    /// 設定要跟隨的物件, null 為取消
    /// </summary>
    public static void SetListener(GameObject iTarget)
    {
        Transform transform = listener.transform;

        if (iTarget == null) {
            transform.parent = null;
            return;
        }

        transform.parent = iTarget.transform;

        transform.localPosition = Vector3.zero;
    }

    #endregion

#region Private Method

    /// <summary>
    /// RequireComponent makes AddComponent also add the AudioListener that GetComponent then
    /// returns.
    /// </summary>
    private static AudioListener CreateNewAudioInstener()
    {
        GameObject go = new GameObject("FixedAudioListener");

        FixedAudioListener instance = go.AddComponent<FixedAudioListener>();

        return go.GetComponent<AudioListener>();
    }

#endregion

    private Transform mCameraTransform;

#region MonoBehaviour

    void Start()
    {
        // A main camera must exist when Start runs.
        mCameraTransform = Camera.main.transform;
    }

    void Update()
    {
        Vector3 targetForward = mCameraTransform.forward;
        // Zeroing y keeps the listener upright, so it turns only around the vertical axis.
        targetForward.y = 0;
        transform.LookAt(targetForward + transform.position);
    }

    void OnDestroy()
    {
    }

#endregion

}
