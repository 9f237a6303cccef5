/*
 * Serializable record naming a motion and listing the effect, audio and camera-shake events tied
 * to it, for Unity to store.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// 动作对应的特效音效事件
[Serializable]
public struct MotionEventCollection
{
    [SerializeField]
    public string motionName;
    [SerializeField]
    public List<EffectEventData> effectEventDatas;
    [SerializeField]
    public List<AudioEventData> audioEventDatas;
    [SerializeField]
    public List<CameraShakeEventData> cameraShakeEventDatas;
}
