/*
 * Converts a combo event from the skill table into the matching animation event subclass. Each
 * combo type gets its own subclass, filled from the combo's fields. Every result keeps a link back
 * to its source combo event, so the receiver can read combo-only data such as the attack range.
 * The link is not serialized, so events read back from serialized data have no source combo.
 */
using System;
using UnityEngine;

/// <summary>
/// 动作事件数据的基类
/// 技能表的连招事件(ComboEventBase)在释放时转换成对应的动作事件,由SkillController分发
/// </summary>
[Serializable]
public class AnimationEventData
{
    /// <summary>
    /// Decides which subclass the object is and how AnimationEventSender.Send presents it; each
    /// subclass constructor sets it through the base constructor.
    /// </summary>
    public eAnimationEventType eventType;
    /// <summary>
    /// 事件在动作中的时间(0~1)
    /// </summary>
    public float eventTime;

    /// <summary>
    /// NonSerialized, so this stays null after deserialization. Only the explicit conversion sets
    /// it.
    /// </summary>
    [NonSerialized]
    private ComboEventBase mComboEvent;

    public AnimationEventData()
    {
    }

    public AnimationEventData(eAnimationEventType iEventType)
    {
        eventType = iEventType;
    }

    /// <summary>
    /// 产生该事件的连招事件,编辑器里配置的事件没有
    /// </summary>
    public ComboEventBase GetComboEvent()
    {
        return mComboEvent;
    }

    /// <summary>
    /// 连招事件转换成动作事件,两个事件类型的编号一致
    /// </summary>
    public static explicit operator AnimationEventData(ComboEventBase iComboEvent)
    {
        // A null combo converts to null, so callers must check the result before use.
        if (iComboEvent == null)
        {
            return null;
        }
        // Each case casts the combo to its concrete type to read fields the base type lacks. For
        // example, an animShiftEvent with shiftX, shiftY and speed becomes an
        // AnimationShiftEventData holding ServerPoint(shiftX, shiftY) and the same speed.
        AnimationEventData _Data = null;
        switch (iComboEvent.eventType)
        {
            case ComboEventType.attackEvent:
                _Data = new AttackEventData();
                break;
            case ComboEventType.statusEvent:
                ComboEventStatus _Status = iComboEvent as ComboEventStatus;
                _Data = new StateEventData(_Status.bodyTime, _Status.invincibleTime);
                break;
            case ComboEventType.disappearEvent:
                _Data = new DisappearEventData((iComboEvent as ComboEventDisappear).disappearTime);
                break;
            case ComboEventType.animShiftEvent:
                ComboEventAnimShift _AnimShift = iComboEvent as ComboEventAnimShift;
                _Data = new AnimationShiftEventData(new ServerPoint(_AnimShift.shiftX, _AnimShift.shiftY), _AnimShift.speed);
                break;
            case ComboEventType.skillShiftEvent:
                ComboEventSkillShift _SkillShift = iComboEvent as ComboEventSkillShift;
                _Data = new SkillShiftEventData(new ServerPoint(_SkillShift.shiftX, _SkillShift.shiftY), _SkillShift.speed);
                break;
            case ComboEventType.emitterEvent:
                _Data = new EmitterEventData((iComboEvent as ComboEventEmitter).emitterID);
                break;
            case ComboEventType.turnDirEvent:
                _Data = new RotateModelEventData((iComboEvent as ComboEventTurnDir).angle);
                break;
            default:
                // Types with no extra data fall through to a plain AnimationEventData. The combo
                // type's numeric value is reused directly as the animation event type.
                _Data = new AnimationEventData((eAnimationEventType)iComboEvent.eventType);
                break;
        }
        // Set after the switch so that every branch, the default included, records its source
        // combo.
        _Data.mComboEvent = iComboEvent;
        return _Data;
    }
}
