/*
 * Plays a combo as a timeline measured in milliseconds. FireCombo resets state, queues the combo's
 * events and starts one coroutine. That coroutine advances a timer each frame and dispatches every
 * event whose time has passed to the matching receive event. It ends once the timer passes
 * ComboTime. Along the way it sets canForceAction when the break time is reached and raises
 * receiveDirTurnAssert at the times in the combo's direction-turn data. A Disappear event can
 * pause the timer through a second coroutine, StopCombo halts both coroutines, and combos cached
 * with AddCombo let FireSkill and FireCombo(int) look them up by ID.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

public class SkillController : MonoBehaviour {

    public event Action<EmitterEventData, int> receiveEmitterEvent;
    public event Action<RotateModelEventData, int> receiveRotateEvent;
    public event Action<StateEventData, int> receiveStateEvent;
    public event Action<SkillShiftEventData, int> receiveSkillShiftEvent;
    public event Action<AnimationShiftEventData, int> receiveAnimationShiftEvent;
    public event Action<DisappearEventData, int> receiveDisappearEvent;

    public event Action<AttackEventData, int> receiveAttackEvent;

    public event Action receiveDirTurnAssert;

    /// <summary>
    /// Backed by mCanForceAction, which is also public and can be written directly.
    /// </summary>
    public bool canForceAction {
        get { return mCanForceAction; }
        private set { mCanForceAction = value; }
    }

    /// <summary>
    /// Elapsed combo time in milliseconds, not seconds.
    /// </summary>
    private float mTimer;


    /// <summary>
    /// Time in ms at which canForceAction turns true. A value of -1 means there is no break point
    /// or it has already been passed.
    /// </summary>
    private float mComboBreakTime;

    public bool mCanForceAction;

    private Combo mNowUseCombo;

    /// <summary>
    /// Only the front of the queue is compared, so events fire in ComboEventList order. An event
    /// listed after a later-timed one waits for that one.
    /// </summary>
    private Queue<ComboEventBase> mComboEvents = new Queue<ComboEventBase>();
    private Dictionary<int, Combo> mCombos = new Dictionary<int, Combo>();

    /// <summary>
    /// 技能表现协程
    /// </summary>
    private IEnumerator mFireComboUpdate;

    private IEnumerator mPauseComboTimerWorker;

    /// <summary>
    /// 暂停驱冲
    /// </summary>
    private bool isPauseTimer;

    /// <summary>
    /// Next direction-turn time in ms, or -1 when there is no data, the list is empty or every
    /// entry is used. The playback loop requires a value above 0, so an entry of 0 never fires.
    /// </summary>
    private int dirTurnAssertTime {
        get {
            if (mComboDirTurnData == null) {
                return -1;
            }
            if (mComboDirTurnData.dirTurnAssert == null) {
                return -1;
            }
            if (mComboDirTurnData.dirTurnAssert.Count == 0) {
                return -1;
            }
            if (mDirTurnAssertIndex >= mComboDirTurnData.dirTurnAssert.Count) {
                return -1;
            }
            return mComboDirTurnData.dirTurnAssert[mDirTurnAssertIndex];
        }
    }

    private int mDirTurnAssertIndex;

    

    private ComboDirTurnData mComboDirTurnData;

    /// <summary>
    /// 技能表现主驱
    /// </summary>
    IEnumerator FireComboUpdate() {
        // The condition is checked every frame, so FireCombo(null) or a switch to another combo
        // takes effect at the next check.
        while (mNowUseCombo != null && mNowUseCombo.ComboTime >= mTimer) {
            if (isPauseTimer) {
                yield return null;
                continue;
            }
            // Converts frame time to ms. At 60 fps deltaTime is about 0.0167 s, which adds roughly
            // 16.7 to mTimer.
            mTimer += Time.deltaTime * 1000;
            // Setting mComboBreakTime to -1 makes this fire only once per combo.
            if (mComboBreakTime > 0 && mTimer >= mComboBreakTime) {
                mComboBreakTime = -1;
                canForceAction = true;
            }

            // At most one direction-turn time is used per frame, even if several have passed.
            if (dirTurnAssertTime > 0 && mTimer >= dirTurnAssertTime) {
                if (receiveDirTurnAssert != null) {
                    receiveDirTurnAssert();
                }
                mDirTurnAssertIndex++;
            }

            // Dispatches every event that is due this frame. Each queued item must be an
            // AnimationEventData, or the cast throws.
            while (mComboEvents.Count != 0 && mTimer >= mComboEvents.Peek().eventTime) {
                ComboEventBase lEvent = mComboEvents.Dequeue();
                FireEvent((AnimationEventData)lEvent, lEvent.comboIndex);
                if (mComboEvents.Count == 0) {
                    break;
                }

            }
            yield return null;
        }
        // Reaching the end clears the combo, blocks forced actions and drops the handle, so the
        // next FireCombo starts a new coroutine.
        mNowUseCombo = null;
        canForceAction = false;
        mFireComboUpdate = null;
    }

    /// <summary>
    /// A new pause replaces any running one, so the pause lasts iTime from the latest call.
    /// </summary>
    private void PauseComboTimer(float iTime) {
        if (mPauseComboTimerWorker != null) {
            StopCoroutine(mPauseComboTimerWorker);
        }
        mPauseComboTimerWorker = PauseComboTimerWorker(iTime);
        StartCoroutine(mPauseComboTimerWorker);
    }

    /// <summary>
    /// 暂停技能表演执行
    /// </summary>
    private IEnumerator PauseComboTimerWorker(float iTime) {
        isPauseTimer = true;

        // WaitForSeconds uses scaled time, so Time.timeScale stretches or shrinks the pause.
        yield return new WaitForSeconds(iTime);

        isPauseTimer = false;
        mPauseComboTimerWorker = null;
    }

    /// <summary>
    /// 重置
    /// </summary>
    void Reset() {
        // Unity also calls a method named Reset in the editor when the component is added or
        // reset. This method leaves mNowUseCombo, the coroutines and the pause flag unchanged.
        mDirTurnAssertIndex = 0;
        mTimer = 0;
        mComboEvents.Clear();
        canForceAction = false;
    }

    /// <summary>
    /// 执行动画
    /// </summary>
    private void FireEvent(AnimationEventData iAnimationEventData, int iComboIndex) {
        switch (iAnimationEventData.eventType) {
            case eAnimationEventType.Emitter:
                EmitterEventData lEventData = iAnimationEventData as EmitterEventData;
                if (receiveEmitterEvent != null) {
                    receiveEmitterEvent(lEventData, iComboIndex);
                }
                break;
            case eAnimationEventType.RotateModel:
                RotateModelEventData lRotateData = iAnimationEventData as RotateModelEventData;
                if (receiveRotateEvent != null) {
                    receiveRotateEvent(lRotateData, iComboIndex);
                }
                break;
            case eAnimationEventType.State:
                StateEventData lStateData = iAnimationEventData as StateEventData;
                if (receiveStateEvent != null) {
                    receiveStateEvent(lStateData, iComboIndex);
                }
                break;
            case eAnimationEventType.SkillShift:
                SkillShiftEventData lShiftEventData = iAnimationEventData as SkillShiftEventData;
                if (receiveSkillShiftEvent != null) {
                    receiveSkillShiftEvent(lShiftEventData, iComboIndex);
                }
                break;
            case eAnimationEventType.AnimationShift:
                AnimationShiftEventData lAnimationEvent = iAnimationEventData as AnimationShiftEventData;
                if (receiveAnimationShiftEvent != null) {
                    receiveAnimationShiftEvent(lAnimationEvent, iComboIndex);
                }
                break;
            case eAnimationEventType.Disappear:
                DisappearEventData lDisappearEvent = iAnimationEventData as DisappearEventData;

                if (receiveDisappearEvent != null) {
                    receiveDisappearEvent(lDisappearEvent, iComboIndex);
                    // The pause only happens when something listens to receiveDisappearEvent.
                    // disappearTime is in ms and is converted to seconds, so 500 becomes 0.5.
                    PauseComboTimer(lDisappearEvent.disappearTime / 1000f);
                }
                break;
            case eAnimationEventType.Attack:
                AttackEventData lAttackEvent = iAnimationEventData as AttackEventData;
                if (receiveAttackEvent != null) {
                    receiveAttackEvent(lAttackEvent, iComboIndex);
                }
                break;
            // Event types without a case are removed from the queue but raise nothing.
            default:
                break;
        }

    }


    /// <summary>
    /// 释放技能
    /// </summary>
    public void FireSkill(ActorSkill iSkill) {
        if (iSkill == null) {
            return;
        }
        FireCombo(iSkill.ComboID);
    }
    /// <summary>
    /// 释放战法
    /// </summary>
    /// <param name="iCombo">要释放的技能</param>
    public void FireCombo(Combo iCombo) {
        // The field is assigned before the null check, so passing null also ends a running
        // playback at its next loop check.
        mNowUseCombo = iCombo;
        if (mNowUseCombo == null) {
            return;
        }
        Reset();
        foreach (ComboEventBase item in mNowUseCombo.ComboEventList) {
            mComboEvents.Enqueue(item);
        } 
        int lBreakTime = iCombo.BreakTime;
        // A BreakTime of 0 or less becomes -1, so the timer never sets canForceAction for this
        // combo.
        mComboBreakTime = lBreakTime <= 0 ? -1 : lBreakTime;
        mComboDirTurnData = GameWorld.GlobalBattleManager.GetComboDirTurnData(iCombo.ComboID);
        // A running coroutine is kept and continues with the reset timer and the new queue, so
        // only one timeline coroutine runs at a time.
        if (mFireComboUpdate == null) {
            mFireComboUpdate = FireComboUpdate();
            StartCoroutine(mFireComboUpdate);
        }
        
    }
    /// <summary>
    /// 释放战法
    /// </summary>
    /// <param name="iComboID">技能的ID</param>
    public void FireCombo(int iComboID) {
        // Unknown IDs are ignored, so a combo must be cached with AddCombo before it can be fired
        // by ID.
        if (mCombos.ContainsKey(iComboID)) {
            Combo lCombo = mCombos[iComboID];
            FireCombo(lCombo);
        }
    }

    /// <summary>
    /// 缓存所有的技能
    /// </summary>
    public void AddCombo(Combo iComb) {
        if (iComb == null) {
            return;
        }
        int lCombID = iComb.ComboID;
        // The first combo cached for an ID is kept; later combos with the same ID are ignored.
        if (mCombos.ContainsKey(lCombID)) {
            return;
        }
        mCombos.Add(lCombID, iComb);
    }
    /// <summary>
    /// 停止技能
    /// </summary>
    public void StopCombo() {
        // Stopping the pause coroutine skips the line that would clear isPauseTimer, so it is
        // cleared here. Reset then clears the timer, queue and turn index.
        if (mFireComboUpdate != null) {
            StopCoroutine(mFireComboUpdate);
            mFireComboUpdate = null;
        }
        if (mPauseComboTimerWorker != null) {
            StopCoroutine(mPauseComboTimerWorker);
            mPauseComboTimerWorker = null;
            isPauseTimer = false;
        }
        Reset();
    }
}
