using System;
using UnityEngine;

/// <summary>
/// 动作特效事件: 在动作的eventTime时在角色身上产生特效
/// </summary>
[Serializable]
public class EffectEventData : AnimationEventData
{
    public int vfxAssetID;
    /// <summary>
    /// 进入战斗时预加载
    /// </summary>
    public bool autoPreloadInGame;
    /// <summary>
    /// 相对角色的位置
    /// </summary>
    public Vector3 offset;

    public EffectEventData() : base(eAnimationEventType.VFX)
    {
    }
}
