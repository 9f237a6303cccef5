/*
 * Disappear animation event with a disappearTime. Both constructors tag the Disappear type, and
 * the parameterless one leaves the time at 0.
 */
using System;
using UnityEngine;

/// <summary>
/// 模型消失事件, 时间为毫秒
/// </summary>
[Serializable]
public class DisappearEventData : AnimationEventData
{
    public float disappearTime;

    public DisappearEventData() : base(eAnimationEventType.Disappear)
    {
    }

    public DisappearEventData(float iDisappearTime) : base(eAnimationEventType.Disappear)
    {
        disappearTime = iDisappearTime;
    }
}
