/*
 * Plays a motion's configured effect, audio and camera-shake events at their times and reports
 * each event to listeners. StartMotion cancels any events still pending from the previous motion.
 * It reads the motion's event lists from ScriptableObjectCollect and starts one delayed coroutine
 * per event. Each coroutine ends in Send, which shows the effect and then raises receiveEvent.
 * Clip length comes from the Animator's clips, or from the actor's combo settings when no clip
 * matches. StartMotion needs that length in seconds because event times are stored as fractions of
 * the motion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 动作事件的发送者: 动作开始时按时间发出该动作配置的特效, 音效, 震屏事件(receiveEvent),
/// 并提供动作片段的长度
/// </summary>
public class AnimationEventSender : MonoBehaviour
{
    /// <summary>
    /// 收到动作事件(事件, 连招索引)
    /// </summary>
    public event Action<AnimationEventData, int> receiveEvent;
    /// <summary>
    /// 询问角色是否有攻击目标, 有目标时才震屏
    /// </summary>
    public event Func<bool> hasTarget;

    /// <summary>
    /// The coroutines started by the latest StartMotion, kept so the next call can stop events that
    /// have not fired yet.
    /// </summary>
    private List<IEnumerator> mMotionWorks = new List<IEnumerator>();

    /// <summary>
    /// 动作片段的长度(秒)
    /// </summary>
    public float GetAnimationClipLenght(string iMotionName)
    {
        // A null or empty name returns 0 without searching.
        if (string.IsNullOrEmpty(iMotionName))
        {
            return 0;
        }
        Animator _Animator = GetComponentInChildren<Animator>();
        if (_Animator != null && _Animator.runtimeAnimatorController != null)
        {
            // The first clip whose name matches exactly wins. Only when no clip matches, or there
            // is no Animator or controller, does the combo fallback run.
            foreach (AnimationClip _Clip in _Animator.runtimeAnimatorController.animationClips)
            {
                if (_Clip.name == iMotionName)
                {
                    return _Clip.length;
                }
            }
        }
        return GetComboAnimeTime(iMotionName);
    }

    /// <summary>
    /// 没有动作片段时: 角色的招式(skill_combosetting)给这个动作(与动作状态同名)的时间
    /// </summary>
    private float GetComboAnimeTime(string iMotionName)
    {
        // The motion name must parse as an eAnimationState. Names that don't parse, and a missing
        // actor, give 0.
        MonoGameActor _Actor = GetComponent<MonoGameActor>();
        eAnimationState _State;
        if (_Actor == null || _Actor.gameActor == null || !Enum.TryParse(iMotionName, out _State))
        {
            return 0;
        }
        // Returns the first combo with a positive time for this state, in combo-list order. Stored
        // times are milliseconds, so 1500 becomes 1.5 seconds.
        foreach (Combo _Combo in _Actor.gameActor.GetUseComboList())
        {
            int _Time = _Combo.GetAnimeTime((int)_State);
            if (_Time > 0)
            {
                return _Time / 1000f;
            }
        }
        return 0;
    }

    /// <summary>
    /// 动作开始播放: 停掉上个动作未发出的事件, 按时间(iLength为动作片段长度)发出这个动作的事件
    /// </summary>
    public void StartMotion(string iMotionName, float iLength)
    {
        // Stopped before the new lookup, so a motion with no configured events still cancels the
        // previous motion's pending events.
        foreach (IEnumerator _Work in mMotionWorks)
        {
            StopCoroutine(_Work);
        }
        mMotionWorks.Clear();

        ScriptableObjectCollect _Collect = GetComponent<ScriptableObjectCollect>();
        MotionEventCollection _Events;
        if (_Collect == null || !_Collect.TryGetMotionEvents(iMotionName, out _Events))
        {
            return;
        }
        // Effects, audio and shakes are merged into one list, and any list that is null is
        // skipped.
        List<AnimationEventData> _List = new List<AnimationEventData>();
        if (_Events.effectEventDatas != null)
        {
            _List.AddRange(_Events.effectEventDatas);
        }
        if (_Events.audioEventDatas != null)
        {
            _List.AddRange(_Events.audioEventDatas);
        }
        if (_Events.cameraShakeEventDatas != null)
        {
            _List.AddRange(_Events.cameraShakeEventDatas);
        }
        foreach (AnimationEventData _Event in _List)
        {
            // The delay is the event's fraction times the clip length. For example, eventTime 0.25
            // on a 2-second motion fires after 0.5 seconds.
            IEnumerator _Work = SendLater(_Event, _Event.eventTime * iLength);
            mMotionWorks.Add(_Work);
            StartCoroutine(_Work);
        }
    }

    private IEnumerator SendLater(AnimationEventData iEvent, float iDelay)
    {
        // A zero or negative delay sends the event in the first step of the coroutine, with no
        // wait.
        if (iDelay > 0)
        {
            yield return new WaitForSeconds(iDelay);
        }
        // Events started from StartMotion always report combo index 0.
        Send(iEvent, 0);
    }

    /// <summary>
    /// 发出事件, 特效音效震屏在这里表现
    /// </summary>
    private void Send(AnimationEventData iEvent, int iComboIndex)
    {
        switch (iEvent.eventType)
        {
            case eAnimationEventType.VFX:
                EffectEventData _Effect = iEvent as EffectEventData;
                // The offset is turned by the character's rotation, so it stays relative to
                // facing. The effect is parented to this transform.
                Singleton<EffectManager>.Instance.CreateEffect(_Effect.vfxAssetID, transform.position + transform.rotation * _Effect.offset, transform);
                break;
            case eAnimationEventType.Audio:
                AudioEventData _Audio = iEvent as AudioEventData;
                SoundManager.Instance.PlayBattleSE(_Audio.audioAssetID, _Audio.volume, gameObject);
                break;
            case eAnimationEventType.CameraShake:
                CameraShakeEventData _Shake = iEvent as CameraShakeEventData;
                ShakeObject _ShakeObject = Camera.main != null ? Camera.main.GetComponent<ShakeObject>() : null;
                // The shake is skipped when there is no main camera or no ShakeObject on it. With
                // no hasTarget handler it always shakes; otherwise it shakes only when the handler
                // returns true.
                if (_ShakeObject != null && (hasTarget == null || hasTarget()))
                {
                    _ShakeObject.shakeTime = _Shake.shakeTime;
                    _ShakeObject.shakeRange = _Shake.shakeRange;
                    _ShakeObject.CallShake();
                }
                break;
        }
        // Listeners hear about every event type, including ones this method does not present
        // itself.
        if (receiveEvent != null)
        {
            receiveEvent(iEvent, iComboIndex);
        }
    }
}
