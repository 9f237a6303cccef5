/*
 * Turns animation events from a sibling AnimationEventSender into movement and visibility effects
 * on this object. Start subscribes the handler and OnDestroy unsubscribes it, and both return
 * quietly when no sender is attached. Shift events move the object through MoveControl. Disappear
 * events hide the renderers for a while and then hand control back to AnimationCtrl.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(MoveControl))]
[RequireComponent(typeof(AnimationCtrl))]
public class EventEffectDisplayProxy : MonoBehaviour {

    MoveControl            mMoveCtrl;
    AnimationCtrl          mAnimationCtrl;

    // Use this for initialization
    void Start () {
        mMoveCtrl = GetComponent<MoveControl>();
        mAnimationCtrl = GetComponent<AnimationCtrl>();
        AnimationEventSender mAnimationEventSender =  GetComponent<AnimationEventSender>();
        if (mAnimationEventSender == null)
        {
            return;
        }

        mAnimationEventSender.receiveEvent += mAnimationEventSender_receiveEvent;
    }

    void OnDestroy()
    {
        AnimationEventSender mAnimationEventSender = GetComponent<AnimationEventSender>();
        if (mAnimationEventSender == null)
        {
            return;
        }

        mAnimationEventSender.receiveEvent -= mAnimationEventSender_receiveEvent;
    }

    void mAnimationEventSender_receiveEvent(AnimationEventData obj, int iComboIndex)
    {
        // Only the two shift types and Disappear produce an effect here; any other event type
        // reaches default and is ignored.
        switch (obj.eventType)
        {
            case eAnimationEventType.Emitter:
                EmitterEventData emitterEvent = obj as EmitterEventData;//消息是 动作 触发的
                break;
            case eAnimationEventType.SkillShift:
                SkillShiftEventData shiftEvent = obj as SkillShiftEventData;
                ShiftPosition(shiftEvent.serverPoint.UnityPosition, shiftEvent.speed);
                break;
            case eAnimationEventType.AnimationShift:
                AnimationShiftEventData animationShiftEvent = obj as AnimationShiftEventData;
                ShiftPosition(animationShiftEvent.serverPoint.UnityPosition, animationShiftEvent.speed);
                break;
            case eAnimationEventType.Disappear:
                DisappearEventData disappearEvent = obj as DisappearEventData;
                StartCoroutine(DoDisappear(disappearEvent.disappearTime));
                break;
            default :
                break;
        }
    }

    void ShiftPosition(Vector3 iDirection, float iSpeed)
    {
        if (mMoveCtrl == null)
        {
            return;
        }

        // The offset is read in the object's own axes, so (0,0,2) lands two units along its
        // current forward direction.
        Vector3 keyPos = transform.position + transform.TransformDirection(iDirection);
        // A speed of zero places the object at once. Otherwise the speed is scaled down, so 250
        // reaches MoveToTarget as 2.5.
        if (iSpeed == 0)
        {
            mMoveCtrl.SetPosition(keyPos);
        }
        else
        {
            mMoveCtrl.MoveToTarget(keyPos, iSpeed / 100.0f);
        }       
    }

    IEnumerator DoDisappear(float iTime)
    {
        Renderer[] _Renderers = GetComponentsInChildren<Renderer>();
        // Only renderers enabled at this moment are recorded, so renderers that were already
        // hidden stay hidden after the restore.
        List<Renderer> Target = new List<Renderer>();
        foreach(Renderer _Randerer in _Renderers)
        {
            if(_Randerer.enabled == true)
            {
                Target.Add(_Randerer);
            }            
        }

        foreach(Renderer _Randerer in Target)
        {
            _Randerer.enabled = false;
        }
        // The time is in milliseconds, so 1500 waits 1.5 seconds.
        yield return new WaitForSeconds(iTime / 1000.0f);

        foreach (Renderer _Randerer in Target)
        {
            _Randerer.enabled = true;
        }

        // Called only after the recorded renderers are visible again.
        mAnimationCtrl.EndDisappear();
    }
}
