/*
 * An animation event of type RotateModel that carries a turn in degrees; the parameterless
 * constructor leaves angle at 0.
 */
using System;
using UnityEngine;

/// <summary>
/// 模型转向事件, 角度为转动的度数
/// </summary>
[Serializable]
public class RotateModelEventData : AnimationEventData
{
    public int angle;

    public RotateModelEventData() : base(eAnimationEventType.RotateModel)
    {
    }

    public RotateModelEventData(int iAngle) : base(eAnimationEventType.RotateModel)
    {
        angle = iAngle;
    }
}
