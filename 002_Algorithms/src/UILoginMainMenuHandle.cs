/*
 * Holds the login main menu's buttons and animation. The onClick setters bind callbacks, and
 * Display plays the show animation.
 */
using UnityEngine;
using System;

[Serializable]
public class UILoginMainMenuHandle
{
    #region Inspector
    public Collider btnCreateAccount;
    public Collider btnDemoGame;
    public Collider btnLoginMenu;
    public Collider btnClose;
    public UIAnimationGroup anim;
    #endregion

    #region Property
    public System.Action onClickCreateAccount
    {
        set
        {
            // The value is passed on as it is, including null.
            Utility.SetOnClick(btnCreateAccount, value);
        }
    }

    public System.Action onClickDemoGame
    {
        set
        {
            Utility.SetOnClick(btnDemoGame, value);
        }
    }
    public System.Action onClickLoginMenu
    {
        set
        {
            Utility.SetOnClick(btnLoginMenu, value);
        }
    }
    public System.Action onClose
    {
        set
        {
            // Unlike the other setters, this one ignores null. A real callback runs after the
            // menu's hide animation starts.
            if (value == null)
                return;

            Utility.SetOnClick(btnClose,
            () =>
            {
                anim.Play(false);
                value();
            });
        }
    }
    #endregion

    #region Function
    public void Display()
    {
        anim.Play(true);
    }
    #endregion
}
