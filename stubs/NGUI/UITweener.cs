// Stand-in for the NGUI widget kit: UITweener and the tweens, UIPlayTween, UIPlayAnimation (run on the engine's simulated time).
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

// A tween runs while enabled: its factor goes from 0 to 1 (forward) or 1 to 0 (reverse) in duration
// seconds after delay, and onFinished fires when a Once tween reaches its end. The base class
// animates no property; each tween applies the factor to its own in OnUpdate.
[AddComponentMenu("NGUI/Tween/Tweener")]
public class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public static UITweener current;

    public Style style = Style.Once;
    public float delay;
    public float duration = 1f;
    public int tweenGroup;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    float mFactor;
    float mSign = 1f;
    float mDelayLeft = -1f;

    public Direction direction { get { return mSign < 0f ? Direction.Reverse : Direction.Forward; } }
    public float amountPerDelta { get { return duration > 0f ? mSign / duration : mSign * 1000f; } }

    public void Play(bool forward)
    {
        mSign = forward ? 1f : -1f;
        mDelayLeft = delay;
        enabled = true;
    }

    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }

    // Back to the start of the current direction.
    public void ResetToBeginning()
    {
        mFactor = mSign < 0f ? 1f : 0f;
        mDelayLeft = delay;
        Sample(mFactor, false);
    }

    public void Sample(float factor, bool isFinished) { OnUpdate(Mathf.Clamp01(factor), isFinished); }

    protected virtual void OnUpdate(float factor, bool isFinished) { }

    void Update()
    {
        float dt = Time.deltaTime;
        if (mDelayLeft < 0f) mDelayLeft = delay;
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= dt;
            if (mDelayLeft > 0f) return;
            dt = -mDelayLeft;
        }
        mDelayLeft = 0f;
        mFactor += amountPerDelta * dt;

        if (style == Style.Loop)
        {
            if (mFactor > 1f || mFactor < 0f) mFactor -= Mathf.Floor(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 2f - mFactor; mSign = -mSign; }
            else if (mFactor < 0f) { mFactor = -mFactor; mSign = -mSign; }
        }

        if (style == Style.Once && (mFactor > 1f || mFactor < 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            UITweener prev = current;
            current = this;
            try { EventDelegate.Execute(onFinished); }
            finally { current = prev; }
        }
        else Sample(mFactor, false);
    }
}

// Moves, turns and scales its object from one transform's pose to another's.
public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (to == null) return;
        Transform t = transform;
        if (from != null)
        {
            t.position = Vector3.Lerp(from.position, to.position, factor);
            t.rotation = Quaternion.Slerp(from.rotation, to.rotation, factor);
            t.localScale = Vector3.Lerp(from.localScale, to.localScale, factor);
        }
        else
        {
            t.position = Vector3.Lerp(t.position, to.position, factor);
            t.rotation = Quaternion.Slerp(t.rotation, to.rotation, factor);
            t.localScale = Vector3.Lerp(t.localScale, to.localScale, factor);
        }
    }
}

// Turns its object between two sets of local Euler angles.
public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, factor));
    }
}

// Plays the tweens of its target (its own object when none) that are in its tween group.
public class UIPlayTween : MonoBehaviour
{
    [System.NonSerialized] public GameObject tweenTarget;
    public int tweenGroup;
    public bool includeChildren;

    public void Play(bool forward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>(true) : go.GetComponents<UITweener>();
        foreach (UITweener tw in tweens)
            if (tw.tweenGroup == tweenGroup) tw.Play(forward);
    }
}

// Plays a clip of an animation; animations play nothing here, so it keeps what was asked.
public class UIPlayAnimation : MonoBehaviour
{
    public Direction playDirection = Direction.Forward;

    public void Play(bool forward) { playDirection = forward ? Direction.Forward : Direction.Reverse; }
}
