/*
 * Tweens an integer between two ends, exposes the rounded value and forwards each update's factor
 * and finish flag to listeners.
 */
using UnityEngine;

/// <summary>
/// 整數從from補間到to，每次更新通知onUpdateEvent(進度, 是否結束)
/// </summary>
public class TweenInt : UITweener
{
    public int from;
    public int to;

    public int value { get; private set; }

    public event System.Action<float, bool> onUpdateEvent;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        // Mathf.Lerp clamps the factor to 0..1. From 0 to 10 at factor 0.25 gives 2.5, which
        // RoundToInt rounds to the even 2. The value is set before the event fires, so handlers
        // read the new number.
        value = Mathf.RoundToInt(Mathf.Lerp(from, to, factor));
        if (onUpdateEvent != null)
            onUpdateEvent(factor, isFinished);
    }
}
