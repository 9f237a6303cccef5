/*
 * Animation event tagged SkillShift by both constructors. The parameterless one leaves the point
 * null and the speed 0.
 */
using System;
using UnityEngine;

/// <summary>
/// 技能位移事件: 相对角色的位移(服务器坐标)与速度, 速度为0时直接到达
/// </summary>
[Serializable]
public class SkillShiftEventData : AnimationEventData
{
    public ServerPoint serverPoint;
    public int speed;

    public SkillShiftEventData() : base(eAnimationEventType.SkillShift)
    {
    }

    public SkillShiftEventData(ServerPoint iServerPoint, int iSpeed) : base(eAnimationEventType.SkillShift)
    {
        serverPoint = iServerPoint;
        speed = iSpeed;
    }
}
