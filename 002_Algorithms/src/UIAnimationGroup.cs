/*
 * Plays every UITweener on this object and its children together, forward to show or in reverse to
 * hide. Play activates the object and snapshots the tweeners. Update then polls until none is
 * still enabled; at that point a reverse play deactivates the object and onFinish runs. Groups
 * that have a name register with the animation manager so they can be played by name.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 一組UI動畫：本物件與子物件上的UITweener一起正播(顯示)或倒播(隱藏)
/// 正播時開啟物件，倒播完關閉物件；有groupName時可由UIAnimationManager依名字播放
/// </summary>
public class UIAnimationGroup : MonoBehaviour
{
    public string groupName;

    /// <summary>
    /// 每次播完呼叫
    /// </summary>
    public EventDelegate.Callback onFinish;

    private bool mCurForward = true;
    private bool mIsPlaying;
    private List<UITweener> mTweens = new List<UITweener>();

    /// <summary>
    /// 最後一次播放的方向(未播放過為正向：顯示中)
    /// </summary>
    public bool curForward
    {
        get { return mCurForward; }
    }

    public bool isPlaying
    {
        get { return mIsPlaying; }
    }

    private void Awake()
    {
        // Registration happens only if the name is already set when Awake runs. OnDestroy removes
        // the group unconditionally, since List.Remove does nothing for an absent item.
        if (!string.IsNullOrEmpty(groupName))
            Singleton<UIAnimationManager>.Instance.Add(this);
    }

    private void OnDestroy()
    {
        Singleton<UIAnimationManager>.Instance.Remove(this);
    }

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    public void Play(bool iForward)
    {
        mCurForward = iForward;
        mIsPlaying = true;
        gameObject.SetActive(true);

        mTweens.Clear();
        // Passing true includes inactive children, and the list is rebuilt on every play so that
        // tweeners added since the last play take part.
        mTweens.AddRange(GetComponentsInChildren<UITweener>(true));
        foreach (UITweener _tween in mTweens)
            _tween.Play(iForward);
    }

    private void Update()
    {
        if (!mIsPlaying)
            return;

        foreach (UITweener _tween in mTweens)
        {
            // A finished tweener disables itself, so any enabled one means the group is still
            // running; an empty list finishes on the next frame.
            if (_tween != null && _tween.enabled)
                return;
        }

        mIsPlaying = false;
        if (!mCurForward)
            gameObject.SetActive(false);
        if (onFinish != null)
            onFinish();
    }
}
