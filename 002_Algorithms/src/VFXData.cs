/*
 * Stores how long a visual effect stays shown, and on request attaches an AutoDestroy component to
 * the same object that uses that time as its delay.
 */
using UnityEngine;

/// <summary>
/// 特效的设置: 显示时长(秒)
/// </summary>
public class VFXData : MonoBehaviour
{
    public float lifeTime = 2.0f;

    /// <summary>
    /// 显示lifeTime秒后自动删除
    /// </summary>
    public void AutoDestroy()
    {
        global::AutoDestroy _AutoDestroy = Utility.AddComponent<global::AutoDestroy>(gameObject);
        // The delay is copied when AutoDestroy is called, so a later change to lifeTime does not
        // reach a component that was already added.
        _AutoDestroy.delayTime = lifeTime;
    }
}
