/*
 * Lazily creates a single GameObject with a Runner component that survives scene loads, and
 * starts, stops and clears coroutines on it.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 在常驻的GameObject上执行协程, 给不是MonoBehaviour的类使用
/// </summary>
public static class ScriptThread
{
    /// <summary>
    /// 执行协程的组件
    /// </summary>
    public class Runner : MonoBehaviour
    {
    }

    private static Runner mRunner;

    private static Runner runner
    {
        get
        {
            // Unity's null check also catches a runner that has been destroyed, which is then
            // recreated.
            if (mRunner == null)
            {
                GameObject _GameObject = new GameObject("ScriptThread");
                Object.DontDestroyOnLoad(_GameObject);
                mRunner = _GameObject.AddComponent<Runner>();
            }
            return mRunner;
        }
    }

    public static Coroutine Start(IEnumerator iRoutine)
    {
        return runner.StartCoroutine(iRoutine);
    }

    public static void Stop(IEnumerator iRoutine)
    {
        // Stopping needs the same IEnumerator instance that was passed to Start.
        if (iRoutine != null)
        {
            runner.StopCoroutine(iRoutine);
        }
    }

    public static void StopAll()
    {
        // Stops every coroutine started here, by any caller.
        runner.StopAllCoroutines();
    }
}
