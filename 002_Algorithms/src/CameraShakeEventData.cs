/*
 * Camera-shake animation event: a shake duration and range, tagged CameraShake through the base
 * constructor.
 */
using System;
using UnityEngine;

/// <summary>
/// 动作震屏事件: 在动作的eventTime时晃动镜头
/// </summary>
[Serializable]
public class CameraShakeEventData : AnimationEventData
{
    public float shakeTime = 0.3f;
    public float shakeRange = 0.2f;

    public CameraShakeEventData() : base(eAnimationEventType.CameraShake)
    {
    }
}
