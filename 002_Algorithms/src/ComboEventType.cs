/*
 * Combo event kinds in fixed order, starting at unknown = 0.
 */
using UnityEngine;

public enum ComboEventType
{
    unknown = 0,
    attackEvent,
    statusEvent,
    disappearEvent,
    animShiftEvent,
    skillShiftEvent,
    emitterEvent,
    noUse1,
    noUse2,
    noUse3,
    turnDirEvent,
}
