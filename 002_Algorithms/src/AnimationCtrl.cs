/*
 * Plays character motion states on a child Animator and fires registered callbacks as the current
 * motion's normalized time (0 to 1) passes their time points. Play cross-fades to the Animator
 * state named after the enum member and reads the motion name and clip length from sibling
 * components. It also resets the timer and the callback cursor. Update then advances the timer,
 * scaled by animator speed, and fires that motion's callbacks in time order. Most of the short
 * public methods are fixed state and transition presets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 角色动作控制: 按动作状态播放Animator的状态, 并按动作时间(0~1)发出注册的回调
/// 动作状态的动作名称来自ScriptableObjectCollect, 动作长度来自AnimationEventSender
/// </summary>
public class AnimationCtrl : MonoBehaviour
{
    /// <summary>
    /// One callback point, at a time given as a fraction of the motion.
    /// </summary>
    private class MotionCallback
    {
        public float time;
        public Action callback;
    }

    private const string TRIGGER_END_DISAPPEAR = "EndDisappear";

    private Animator mAnimator;
    /// <summary>
    /// Trigger names cleared by ResetAllTrigger; the Contains check keeps the list free of
    /// duplicates.
    /// </summary>
    private List<string> mAnimationNames = new List<string>();
    private Dictionary<string, List<MotionCallback>> mMotionCallbacks = new Dictionary<string, List<MotionCallback>>();

    private string mMotionName = string.Empty;
    private float mMotionTimer;
    private float mMotionLength;
    /// <summary>
    /// Index of the next unfired callback in the current motion's time-sorted list.
    /// </summary>
    private int mNextCallback;

    /// <summary>
    /// 正在播放的动作状态
    /// </summary>
    private eAnimationState mCurrentState;

    private Animator animator
    {
        get
        {
            if (mAnimator == null)
            {
                mAnimator = GetComponentInChildren<Animator>();
            }
            return mAnimator;
        }
    }

    /// <summary>
    /// 登记模型拥有的动作状态
    /// </summary>
    public void AddAnimationName(string iStateName)
    {
        if (!mAnimationNames.Contains(iStateName))
        {
            mAnimationNames.Add(iStateName);
        }
    }

    /// <summary>
    /// 动作播放到iTime(0~1)时回调
    /// </summary>
    public void AddAnimationEvent(string iMotionName, float iTime, Action iCallback)
    {
        List<MotionCallback> _List;
        if (!mMotionCallbacks.TryGetValue(iMotionName, out _List))
        {
            _List = new List<MotionCallback>();
            mMotionCallbacks.Add(iMotionName, _List);
        }
        MotionCallback _Callback = new MotionCallback();
        _Callback.time = iTime;
        _Callback.callback = iCallback;
        int _Index = 0;
        // Inserts after every entry with an equal or smaller time, so equal times fire in the
        // order they were registered. For example, with times [0.2, 0.5], a new 0.5 goes to index
        // 2.
        while (_Index < _List.Count && _List[_Index].time <= iTime)
        {
            _Index++;
        }
        _List.Insert(_Index, _Callback);
    }

    public void Play(int iStateID, float iTransitionDuration)
    {
        Play((eAnimationState)iStateID, iTransitionDuration);
    }

    public void Play(eAnimationState iState, float iTransitionDuration)
    {
        string _StateName = iState.ToString();
        mCurrentState = iState;
        if (animator != null)
        {
            // Layer -1 with time offset 0 starts the state from its beginning.
            animator.CrossFade(_StateName, iTransitionDuration, -1, 0);
        }

        ScriptableObjectCollect _Collect = GetComponent<ScriptableObjectCollect>();
        // Without ScriptableObjectCollect the name stays empty, so Update fires no callbacks.
        mMotionName = _Collect != null ? _Collect.GetMotionName(_StateName) : string.Empty;
        mMotionTimer = 0;
        mNextCallback = 0;
        AnimationEventSender _Sender = GetComponent<AnimationEventSender>();
        // With no AnimationEventSender the length stays 0, which Update treats as already
        // finished, so every callback at time 1 or below fires on the first frame.
        mMotionLength = 0;
        if (_Sender != null)
        {
            mMotionLength = _Sender.GetAnimationClipLenght(mMotionName);
            _Sender.StartMotion(mMotionName, mMotionLength);
        }
    }

    void Update()
    {
        List<MotionCallback> _List;
        if (string.IsNullOrEmpty(mMotionName) || !mMotionCallbacks.TryGetValue(mMotionName, out _List))
        {
            return;
        }
        // Scaling by animator.speed keeps callbacks in step with playback; at speed 2 the timer
        // runs twice as fast.
        mMotionTimer += Time.deltaTime * (animator != null ? animator.speed : 1);
        // 没有动作片段的动作视为立即播完
        float _NormalizedTime = mMotionLength > 0 ? mMotionTimer / mMotionLength : 1;
        string _MotionName = mMotionName;
        while (mNextCallback < _List.Count && _List[mNextCallback].time <= _NormalizedTime)
        {
            Action _Callback = _List[mNextCallback].callback;
            // The cursor advances before the call, so a callback that calls Play or ResetRotate
            // leaves it at 0.
            mNextCallback++;
            _Callback();
            // Replaying the same motion keeps the name but resets the cursor to 0, so both are
            // checked; _List would otherwise be stale.
            if (_MotionName != mMotionName || mNextCallback == 0)
            {
                // 回调里切换了动作
                return;
            }
        }
    }

    public void Move()
    {
        Play(eAnimationState.Running, 0.1f);
    }

    public void Stop()
    {
        Play(eAnimationState.Stop, 0.1f);
    }

    public void Standby(float iTransitionDuration)
    {
        Play(eAnimationState.Standby_1, iTransitionDuration);
    }

    public void Gasp()
    {
        Play(eAnimationState.Gasp, 0.1f);
    }

    /// <summary>
    /// The InjuredFlying presets use a 0.05 cross-fade, shorter than the 0.1 that most other
    /// presets use.
    /// </summary>
    public void InjuredFlying()
    {
        Play(eAnimationState.InjuredFlying, 0.05f);
    }

    public void InjuredFlyingDown()
    {
        Play(eAnimationState.InjuredFlyingDown, 0.05f);
    }

    public void InjuredFlyingColliding()
    {
        Play(eAnimationState.InjuredFlyingColliding, 0.05f);
    }

    public void InjuredFlyingSafe()
    {
        Play(eAnimationState.InjuredFlyingSafe, 0.05f);
    }

    public void InjuredFlyingSafePose()
    {
        Play(eAnimationState.InjuredFlyingSafePose, 0.1f);
    }

    public void InjuredFlyingSafeUp()
    {
        // This plays the state named InjuredFlyingSafePoseUp.
        Play(eAnimationState.InjuredFlyingSafePoseUp, 0.1f);
    }

    public void InjuredDownPose()
    {
        Play(eAnimationState.InjuredDownPose, 0.1f);
    }

    public void InjuredUp()
    {
        Play(eAnimationState.InjuredUp, 0.1f);
    }

    /// <summary>
    /// 开始转身: 转身动作从头计时
    /// </summary>
    public void ResetRotate()
    {
        // Restarting the timer and cursor lets the turn's callbacks fire again without re-entering
        // the Animator state.
        if (mCurrentState == eAnimationState.TurnLeft || mCurrentState == eAnimationState.TurnRight)
        {
            mMotionTimer = 0;
            mNextCallback = 0;
        }
    }

    /// <summary>
    /// 转身结束回到待机
    /// </summary>
    public void EndRotate()
    {
        if (mCurrentState == eAnimationState.TurnLeft || mCurrentState == eAnimationState.TurnRight)
        {
            Standby(0.2f);
        }
    }

    /// <summary>
    /// 消失结束, 模型重新出现后继续动作
    /// </summary>
    public void EndDisappear()
    {
        if (animator != null)
        {
            animator.SetTrigger(TRIGGER_END_DISAPPEAR);
        }
    }

    /// <summary>
    /// 清除所有动作触发, 当前动作不再回调
    /// </summary>
    public void ResetAllTrigger()
    {
        if (animator != null)
        {
            // Only names registered through AddAnimationName are reset.
            foreach (string _Name in mAnimationNames)
            {
                animator.ResetTrigger(_Name);
            }
            animator.ResetTrigger(TRIGGER_END_DISAPPEAR);
        }
        // An empty name makes Update return early until the next Play.
        mMotionName = string.Empty;
    }
}
