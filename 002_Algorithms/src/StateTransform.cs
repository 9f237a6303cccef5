/*
 * Runs a state change as a step machine advanced by Update. It fades out for FADE_TIME and calls
 * ChangeState, waits in Loading until NotifyLoadOver if needed, then calls DoLoad and fades in for
 * FADE_TIME. IsTransform stays true from fade-out until fade-in ends. The Nothing type changes and
 * loads at once.
 */
using UnityEngine;

/// <summary>
/// 状态切换：淡出，换状态，（等载入完成），淡入
/// </summary>
public class StateTransform : Singleton<StateTransform>
{
    public enum TransformType
    {
        Nothing,        // 立即切换
        FadeInOut,      // 淡出淡入
        FadeAndLoading, // 淡出，等载入完成（NotifyLoadOver）再淡入
    }

    private enum eStep
    {
        None,
        FadeOut,
        Loading,
        FadeIn,
    }

    public const float FADE_TIME = 0.3f;

    private eStep mStep = eStep.None;
    private float mStepTime;
    private StateManager.StateDefine mNextState;
    private string mLevelName;
    private TransformType mType;
    private bool mLoadOver;

    /// <summary>
    /// 正在切换状态
    /// </summary>
    public static bool IsTransform
    {
        get { return Singleton<StateTransform>.Instance.mStep != eStep.None; }
    }

    public void TransformState(StateManager.StateDefine iState, TransformType iType)
    {
        TransformState(iState, null, iType);
    }

    public void TransformState(StateManager.StateDefine iState, string iLevelName, TransformType iType)
    {
        mNextState = iState;
        mLevelName = iLevelName;
        mType = iType;
        // Each request resets the load flag, and SetStep resets the timer, so a request made
        // mid-transition starts again from fade-out.
        mLoadOver = false;
        if (iType == TransformType.Nothing)
        {
            mStep = eStep.None;
            Change();
            Singleton<StateManager>.Instance.DoLoad();
            return;
        }
        SetStep(eStep.FadeOut);
    }

    /// <summary>
    /// 新状态载入完成
    /// </summary>
    public void NotifyLoadOver()
    {
        // A notice that arrives during fade-out is remembered so the Loading wait is skipped. In
        // FadeIn or None it is ignored.
        if (mStep == eStep.FadeOut)
            mLoadOver = true;
        if (mStep != eStep.Loading)
            return;
        Singleton<StateManager>.Instance.DoLoad();
        SetStep(eStep.FadeIn);
    }

    public void Update()
    {
        switch (mStep)
        {
            case eStep.FadeOut:
                mStepTime += Time.deltaTime;
                if (mStepTime < FADE_TIME)
                    break;
                Change();
                // Only FadeAndLoading without an early notice waits. Every other case calls DoLoad
                // and fades in right away.
                if (mType == TransformType.FadeAndLoading && !mLoadOver)
                {
                    SetStep(eStep.Loading);
                }
                else
                {
                    Singleton<StateManager>.Instance.DoLoad();
                    SetStep(eStep.FadeIn);
                }
                break;
            case eStep.Loading:
                // While waiting, the new state gets DoUpdateLoad every frame.
                Singleton<StateManager>.Instance.DoUpdateLoad();
                break;
            case eStep.FadeIn:
                mStepTime += Time.deltaTime;
                if (mStepTime >= FADE_TIME)
                    SetStep(eStep.None);
                break;
        }
    }

    private void SetStep(eStep iStep)
    {
        mStep = iStep;
        mStepTime = 0;
    }

    private void Change()
    {
        Debug.Log("TransformState " + mNextState + (string.IsNullOrEmpty(mLevelName) ? string.Empty : " level " + mLevelName));
        if (!Singleton<StateManager>.Instance.ChangeState(mNextState))
            Debug.LogError("TransformState failed: " + mNextState);
    }
}
