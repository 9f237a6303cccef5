/*
 * A per-model configuration component for motions, colliders, events and camera settings. Awake
 * fills in default state-to-motion pairs when none are configured. Start indexes the motion events
 * by name and then sets isInitFinish. The lookup methods read those structures, and
 * TryGetMotionEvents finds nothing before Start has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 角色模型上配置的数据: 动作名称, 身体碰撞框, 动作的特效音效事件, 战斗镜头设置
/// </summary>
public class ScriptableObjectCollect : MonoBehaviour
{
    [Serializable]
    public class ModelMotionNameData
    {
        public List<StateNamePair> pairs = new List<StateNamePair>();
        public int hitEffectID;
        public int hurtEffectID;
        public int bloodEffectID;
    }

    [Serializable]
    public class BodyCollider
    {
        public int partID;
        public eModelColliderType colliderType = eModelColliderType.Box;
        public Vector3 center;
        public Vector3 size = Vector3.one;
        public float radius = 0.5f;
    }

    [Serializable]
    public class BodyColliderCollect
    {
        public List<BodyCollider> colliders = new List<BodyCollider>();
    }

    [Serializable]
    public class EventDataCollection
    {
        public List<MotionEventCollection> motionEvents = new List<MotionEventCollection>();
    }

    public ModelMotionNameData modelMotionNameData = new ModelMotionNameData();
    public BodyColliderCollect bodyColliderCollect = new BodyColliderCollect();
    public EventDataCollection eventDataCollection = new EventDataCollection();
    public List<CameraSettings> cameraSettings = new List<CameraSettings>();

    /// <summary>
    /// Built in Start from eventDataCollection. With duplicate motion names the later entry wins,
    /// and entries with empty names are left out.
    /// </summary>
    private Dictionary<string, MotionEventCollection> mMotionEvents = new Dictionary<string, MotionEventCollection>();

    /// <summary>
    /// Callers can poll this to wait until Start has built the motion event index.
    /// </summary>
    public bool isInitFinish { get; private set; }

    void Awake()
    {
        // 模型没有配置动作名称时, 每个动作状态播放与它同名的动作
        if (modelMotionNameData.pairs.Count == 0)
        {
            // Covers every eAnimationState value; state names outside the enum still get an empty
            // string from GetMotionName.
            foreach (eAnimationState _State in Enum.GetValues(typeof(eAnimationState)))
            {
                StateNamePair _Pair = new StateNamePair();
                _Pair.stateName = _Pair.motionName = _State.ToString();
                modelMotionNameData.pairs.Add(_Pair);
            }
        }
    }

    void Start()
    {
        foreach (MotionEventCollection _Motion in eventDataCollection.motionEvents)
        {
            if (!string.IsNullOrEmpty(_Motion.motionName))
            {
                mMotionEvents[_Motion.motionName] = _Motion;
            }
        }
        isInitFinish = true;
    }

    /// <summary>
    /// 动作状态对应的动作名称, 没有配置时返回空字符串
    /// </summary>
    public string GetMotionName(string iStateName)
    {
        // A linear scan; with duplicate state names the first pair wins.
        foreach (StateNamePair _Pair in modelMotionNameData.pairs)
        {
            if (_Pair.stateName == iStateName)
            {
                return _Pair.motionName;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// 动作的特效音效事件
    /// </summary>
    public bool TryGetMotionEvents(string iMotionName, out MotionEventCollection oEvents)
    {
        // A null motion name makes the dictionary throw ArgumentNullException.
        return mMotionEvents.TryGetValue(iMotionName, out oEvents);
    }
}
