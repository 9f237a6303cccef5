/*
 * Holds the account and password form. Display fills both inputs from DataManager only the first
 * time, then plays the show animation; onOK and onClose bind the buttons.
 */
using UnityEngine;
using System;

[Serializable]
public class UILoginInputAccountHandle
{
    #region Inspector
    public UIInput inputAccount;
    public UIInput inputPassword;
    public Collider btnOK;
    public Collider btnClose;
    public UIAnimationGroup anim;
    #endregion

    #region Var
    private bool mStarted;
    #endregion

    #region Property
    public System.Action<string, string> onOK
    {
        set
        {
            // A null callback or either missing input leaves btnOK unbound; both values are read
            // at click time.
            if (value == null || inputAccount == null || inputPassword == null)
                return;

            Utility.SetOnClick(btnOK,
            () =>
            {
                value(inputAccount.value, inputPassword.value);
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
                // The form starts hiding before the callback runs.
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
            // Later Display calls keep whatever the player typed, because mStarted blocks
            // refilling.
            Utility.setUIInputText(inputAccount, DataManager.UserName);
            Utility.setUIInputText(inputPassword, DataManager.Passward);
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
