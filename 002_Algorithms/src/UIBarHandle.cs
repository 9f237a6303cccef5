/*
 * Shows a current/maximum pair as a progress bar fill and a label.
 */
using System;

/// <summary>
/// 進度條與數值(目前/最大)
/// </summary>
[Serializable]
public class UIBarHandle
{
    public UIProgressBar bar;
    public UILabel lab;

    public void Display(int iCur, int iMax)
    {
        if (bar != null)
            bar.value = iMax <= 0 ? 0f : UnityEngine.Mathf.Clamp01((float)iCur / iMax);
        Utility.setUILabelText(lab, iCur + Singleton<GameText>.Instance.GetText(eGameText.DIVISION, iMax), false);
    }
}
