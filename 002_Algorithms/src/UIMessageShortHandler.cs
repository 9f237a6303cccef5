/*
 * Shows a short message in labContent, white for Normal content and gold for any other type, then
 * replays the tween from its start. When the tween finishes, onCloseEvent is raised if anything is
 * subscribed.
 */
using UnityEngine;
/// <summary>
/// 訊息短版通知。
/// </summary>
public class UIMessageShortHandler : UIHandler
{
    public UILabel labContent;
    public UITweener tween;

    protected override bool DoStart()
    {
        if (base.DoStart()) return true;

        SetEventDelegate(tween.onFinished, new EventDelegate.Callback(OnClose));

        return false;
    }

    void OnClose()
    {
        if (onCloseEvent != null)
        {
            onCloseEvent();
        }
    }

    public event System.Action onCloseEvent;

    public void Display(string iContent, UIManager.MessageShot.eContentType iContentType)
    {
        DoStart();

        eColor eColor = (iContentType == UIManager.MessageShot.eContentType.Normal) ? eColor.White : eColor.Gold;

        SetText(labContent, eColor, iContent);

        // Resetting before PlayForward lets a second Display replay the tween from its first
        // frame.
        tween.ResetToBeginning();
        tween.PlayForward();
    }
}
