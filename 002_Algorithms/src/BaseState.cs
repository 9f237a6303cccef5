/*
 * Gives game states shared cleanup. Every object made through CreateController or AcquireSceneObj
 * is recorded and destroyed in DoExit. Derived states that override DoExit must call the base
 * version, or those objects stay in the scene.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 状态的共用部分：状态建立的场景物件在离开时删除
/// </summary>
public abstract class BaseState : IState
{
    private List<GameObject> mSceneObjects = new List<GameObject>();

    public virtual bool DoExit(StateManager.StateDefine nextType)
    {
        // Objects already destroyed elsewhere compare equal to null and are skipped. The list is
        // then cleared, so a second exit has nothing to destroy.
        for (int i = 0; i < mSceneObjects.Count; i++)
        {
            if (mSceneObjects[i] != null)
                Object.Destroy(mSceneObjects[i]);
        }
        mSceneObjects.Clear();
        // Always allows the exit.
        return true;
    }

    public abstract bool DoStart(StateManager.StateDefine preType);

    public virtual void DoLevelWasLoaded(int level) { }
    public virtual void DoLoad() { }
    public virtual void DoUpdateLoad() { }
    public virtual void DoFixedUpdate() { }
    public virtual void DoUpdate() { }
    public virtual void DoLateUpdate() { }
    public virtual void DoGUI() { }
    public virtual void LoadTable() { }
    public virtual void UnLoadTable() { }

    /// <summary>
    /// 进入城市：切到城市交互场景
    /// </summary>
    protected static void EnterSceneCity()
    {
        // Moves to the scene state with a fade transition.
        Singleton<StateTransform>.Instance.TransformState(StateManager.StateDefine.STATE_SCENE, "Scene", StateTransform.TransformType.FadeInOut);
    }

    /// <summary>
    /// 在UI根下建立控制者
    /// </summary>
    protected T CreateController<T>() where T : MonoBehaviour
    {
        GameObject _go = new GameObject(typeof(T).Name);
        // Parented under the UI root, and recorded so that leaving the state destroys it.
        _go.transform.parent = GameWorld.uiRoot.transform;
        mSceneObjects.Add(_go);
        return _go.AddComponent<T>();
    }

    /// <summary>
    /// 载入3D场景物件
    /// </summary>
    protected T AcquireSceneObj<T>(eSceneObj iSceneObj) where T : Component
    {
        // The object is recorded even if it lacks component T. In that case null is returned, but
        // the object is still cleaned up on exit.
        GameObject _go = Singleton<AssetManager>.Instance.Acquire((int)iSceneObj);
        mSceneObjects.Add(_go);
        return _go.GetComponent<T>();
    }
}
