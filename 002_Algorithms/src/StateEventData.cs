/*
 * Both constructors tag the event type as State; the parameterless one leaves the stoic and
 * invincible times at zero, and the other sets both.
 */
using System;
using UnityEngine;

/// <summary>
/// 状态事件: 霸体与无敌的持续时间(毫秒)
/// </summary>
[Serializable]
public class StateEventData : AnimationEventData
{
    public int stoicTime;
    public int invincibleTime;

    public StateEventData() : base(eAnimationEventType.State)
    {
    }

    public StateEventData(int iStoicTime, int iInvincibleTime) : base(eAnimationEventType.State)
    {
        stoicTime = iStoicTime;
        invincibleTime = iInvincibleTime;
    }
}
