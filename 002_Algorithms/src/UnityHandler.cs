/*
 * Static events that carry character MP state to the UI; each Do method raises its event and does
 * nothing when no one is subscribed.
 */
using System;

/// <summary>
/// 角色狀態給UI的通知
/// </summary>
public static class UnityHandler
{
    /// <summary>
    /// MP不足，進入喘息(秒)
    /// </summary>
    public static event Action<float> MPNotEnoughNotify;

    /// <summary>
    /// MP恢復，結束喘息
    /// </summary>
    public static event Action MPResumeNotify;

    /// <summary>
    /// iGaspTime is the breathing duration in seconds passed on to listeners.
    /// </summary>
    public static void DoMPNotEnoughNotify(float iGaspTime)
    {
        if (MPNotEnoughNotify != null)
            MPNotEnoughNotify(iGaspTime);
    }

    public static void DoMPResumeNotify()
    {
        if (MPResumeNotify != null)
            MPResumeNotify();
    }
}
