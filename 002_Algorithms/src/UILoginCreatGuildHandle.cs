/*
 * Holds the guild-creation dialog's widgets. Callers assign onOK and onClose, which bind button
 * clicks, then call Display, which wires btnRandom once and plays the show animation.
 */
using UnityEngine;
using System;

[Serializable]
public class UILoginCreatGuildHandle
{
    #region Inspector
    public UIInput intputGuildName;
    public Collider btnRandom;
    public Collider btnOK;
    public Collider btnClose;
    public UIAnimationGroup anim;
    #endregion

    #region Var
    private bool mStarted;
    #endregion

    #region Property
    public System.Action<string> onOK
    {
        set
        {
            // A null callback or a missing name input leaves btnOK unchanged. The name is read
            // from the input at click time, not when the callback is assigned.
            if (value == null || intputGuildName == null)
                return;

            Utility.SetOnClick(btnOK,
            () =>
            {
                value(intputGuildName.value);
            });
        }
    }
    public System.Action onClose
    {
        set
        {
            if (value == null)
                return;

            Utility.SetOnClick(btnClose,
            () =>
            {
                // The hide animation starts before the callback, so the callback can open another
                // panel.
                anim.Play(false);
                value();
            });
        }
    }
    #endregion

    #region Function
    private void DoStart()
    {
        if (!mStarted)
        {
            Utility.SetOnClick(btnRandom,
            () =>
            {
                Singleton<UIManager>.Instance.DisplayMessageDialog("随机工会名未实现！", string.Empty, KeyCode.None);
            });
        }
        mStarted = true;
    }
    #endregion

    #region Function
    public void Display()
    {
        DoStart();
        anim.Play(true);
    }
    #endregion
}
