/*
 * Emitter animation event holding an emitter table id. Both constructors tag the Emitter type, and
 * the parameterless one leaves the id at 0.
 */
using System;
using UnityEngine;

/// <summary>
/// 发射器事件, emitterID为fly_emitter里发射器的编号
/// </summary>
[Serializable]
public class EmitterEventData : AnimationEventData
{
    public int emitterID;

    public EmitterEventData() : base(eAnimationEventType.Emitter)
    {
    }

    public EmitterEventData(int iEmitterID) : base(eAnimationEventType.Emitter)
    {
        emitterID = iEmitterID;
    }
}
