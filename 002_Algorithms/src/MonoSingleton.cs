/*
 * Generic lazy singleton for MonoBehaviour types. The first read of Instance reuses an object
 * already in the scene, or creates a persistent GameObject carrying T. Awake registers the first
 * instance that wakes.
 */
using UnityEngine;

/// <summary>
/// MonoBehaviour单例：取用时找场景中的物件，没有则建立一个GameObject挂上。
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T mInstance;

    public static T Instance
    {
        get
        {
            if (mInstance == null)
            {
                // A component already in the scene is preferred over creating a new one.
                mInstance = Object.FindObjectOfType<T>();
                if (mInstance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    // A created object survives scene loads. A found object is not marked this
                    // way.
                    Object.DontDestroyOnLoad(go);
                    mInstance = go.AddComponent<T>();
                }
            }
            return mInstance;
        }
    }

    protected virtual void Awake()
    {
        // Only an empty slot is filled, so an instance that wakes later does not replace the one
        // already held.
        if (mInstance == null)
        {
            mInstance = this as T;
        }
    }
}
