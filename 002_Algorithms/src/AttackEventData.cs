/*
 * Tags an attack event; the attack's data is read from the source combo event, not from this
 * class.
 */
using System;
using UnityEngine;

/// <summary>
/// 攻击事件, 攻击范围在连招事件(ComboEventAttack)里
/// </summary>
[Serializable]
public class AttackEventData : AnimationEventData
{
    public AttackEventData() : base(eAnimationEventType.Attack)
    {
    }
}
