/*
 * Holds an animation shift event: a target offset in server coordinates and a speed, tagged as
 * AnimationShift by both constructors.
 */
using System;
using UnityEngine;

/// <summary>
/// 动作位移事件: 相对角色的位移(服务器坐标)与速度, 速度为0时直接到达
/// </summary>
[Serializable]
public class AnimationShiftEventData : AnimationEventData
{
    public ServerPoint serverPoint;
    public int speed;

    /// <summary>
    /// A parameterless constructor still fixes the event type, so serialized instances come back
    /// tagged as AnimationShift.
    /// </summary>
    public AnimationShiftEventData() : base(eAnimationEventType.AnimationShift)
    {
    }

    public AnimationShiftEventData(ServerPoint iServerPoint, int iSpeed) : base(eAnimationEventType.AnimationShift)
    {
        serverPoint = iServerPoint;
        speed = iSpeed;
    }
}
