/*
 * Manages one pooled instance's lifecycle. Init runs once after creation: it caches every IRecycle
 * component under the object and parks the object hidden. Destroy notifies those components,
 * detaches the object from its parent and hides it for reuse. Reset lets the components restore
 * their state and then shows the object again.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 对象池里的素材实例: 回收时隐藏并通知子物体上的IRecycle组件, 取出时重置
/// </summary>
public class RecycleController : MonoBehaviour
{
    /// <summary>
    /// 素材ID(对象池的键)
    /// </summary>
    public int iAssetID;

    /// <summary>
    /// Stays empty until Init runs, so Destroy or Reset called before Init only change visibility.
    /// </summary>
    private IRecycle[] mRecycles = new IRecycle[0];

    /// <summary>
    /// 收集子物体上的IRecycle组件, 放进池里备用
    /// </summary>
    public void Init()
    {
        List<IRecycle> _List = new List<IRecycle>();
        // This overload skips inactive children, so only components active at Init time are
        // notified later.
        foreach (Component _Component in GetComponentsInChildren<Component>())
        {
            if (_Component is IRecycle)
            {
                _List.Add(_Component as IRecycle);
            }
        }
        mRecycles = _List.ToArray();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 回收: 停止表现并隐藏
    /// </summary>
    public void Destroy()
    {
        foreach (IRecycle _Recycle in mRecycles)
        {
            _Recycle.Recycled();
        }
        transform.parent = null;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 从池里取出: 重置并显示
    /// </summary>
    public void Reset()
    {
        foreach (IRecycle _Recycle in mRecycles)
        {
            _Recycle.RecycleReset();
        }
        gameObject.SetActive(true);
    }
}
