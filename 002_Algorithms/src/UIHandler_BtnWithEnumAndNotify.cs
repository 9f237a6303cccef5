/*
 * Button with an enum value, a label, an optional mask sprite and a notify badge. The handler's
 * DoStart calls the handle's DoStart, which hides the badge once. Every public handle method runs
 * that same DoStart first, so a badge shown before the handler starts is not hidden when the
 * handler starts later.
 */
using UnityEngine;
using System;

[AddComponentMenu("UIHandler/通用按鈕/UIBtnWithEnumAndNotifyHandler (有枚舉值、醒目紅圈)")]
public class UIBtnWithEnumAndNotifyHandler : UIBtnHandler<UIBtnWithEnumAndNotifyHandle>
{
    protected override bool DoStart()
    {
        // When the base returns true, the handle is not started here and true is passed on.
        if (base.DoStart())
        {
            return true;
        }

        handle.DoStart();

        return false;
    }
}

[Serializable]
public class UIBtnWithEnumAndNotifyHandle : UIBtnWithEnumHandle
{
    #region Inspector
    public UILabel lab;
    private UITextFormat mFormatLab;
    public UISprite sprMask;
    public GameObject goNotify;
    public UILabel labNotify;
    #endregion

    #region Var
    private bool mStarted;
    #endregion

    #region Property
    public UITextFormat formatLab
    {
        get
        {
            return Utility.GetComponent<UILabel, UITextFormat>(lab, mFormatLab);
        }
    }
    #endregion

    #region Function
    public void DoStart()
    {
        if (mStarted)
            return;

        DisableNotify();

        mStarted = true;
    }

    public void DisableNotify()
    {
        goNotify.SetActive(false);
    }
    public void DisplayNotify(string iText)
    {
        DoStart();
        Utility.setUILabelText(labNotify, iText, false);
        goNotify.SetActive(true);
    }
    public void DisplayNotify(bool iEnable)
    {
        DoStart();
        goNotify.SetActive(iEnable);
    }

    public void DisplayMask(bool iEnable)
    {
        DoStart();
        // sprMask may be left empty; then the call only runs DoStart.
        if (sprMask != null)
            sprMask.gameObject.SetActive(iEnable);
    }
    #endregion
}
