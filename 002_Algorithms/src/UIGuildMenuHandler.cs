/*
 * Runs one guild NPC's menu panel: its enum-keyed menu buttons, slogan label, close button and
 * open/close animation. The animation uses the UITweener when one is assigned and otherwise the
 * UIAnimationGroup; Play, onAnimFinish and isPlaying all follow that same preference.
 * UIGuildMainHandler plays these panels forward or backward and reads isPlaying to tell when a
 * switch has finished.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("UIHandler/公會/UIGuildMenuHandler (選單畫面)")]
public class UIGuildMenuHandler : UIHandler
{
    public eGuildNPC enumNpc;
    public UILabel labSlogan;
    public UITweener tween;
    public UIAnimationGroup anim;
    public Collider btnClose;

    Dictionary<eUIView, UIBtnWithEnumAndNotifyHandler> mDictMenuBtn;
    Dictionary<eUIView, UIBtnWithEnumAndNotifyHandler> dicMenuBtn
    {
        get
        {
            if (mDictMenuBtn == null)
            {
                // On first access, collects the button handlers under this panel, keyed by the
                // eUIView cast from each handle's cacheValue.
                mDictMenuBtn = GetHandlers<eUIView, UIBtnWithEnumAndNotifyHandler>(
                    gameObject
                    , _iHandler => { return new UIEnumMode<eUIView>() { enumMode = _iHandler.handle.enumMode, enumValue = (eUIView)_iHandler.handle.cacheValue }; }
                    , eEnumMode.UIView
                    );
            }

            return mDictMenuBtn;
        }
    }

    public System.Action<eUIView> onClickMenuBtn
    {
        set
        {
            if (value == null) return;

            foreach (var tPair in dicMenuBtn)
            {
                // Each button's onClick is replaced with a wrapper that casts the received value
                // back to eUIView before calling the shared handler.
                tPair.Value.handle.onClick = (_iEnum) => { value((eUIView)_iEnum); };
            }
        }
    }

    public EventDelegate.Callback onAnimFinish
    {
        set
        {
            if (tween != null)
            {
                // The animation-group branch below uses +=, so each assignment there adds one more
                // finish handler.
                SetEventDelegate(tween.onFinished, value, eEventDelegateType.Event);
            }
            else if (anim != null)
            {
                anim.onFinish += value;
            }
        }
    }

    public bool isPlaying
    {
        get
        {
            if (tween != null)
            {
                // An NGUI tweener disables itself when it finishes, so its enabled flag serves as
                // the playing state.
                return tween.enabled;
            }
            else if (anim != null)
            {
                return anim.isPlaying;
            }

            // With neither animation assigned, the panel never counts as playing.
            return false;
        }
    }

    protected override bool DoStart()
    {
        if (base.DoStart()) return true;

        SetOnClick(btnClose, new System.Action(BackToPreView));

        foreach (var tPair in dicMenuBtn)
        {
            // Every button's mask starts hidden.
            tPair.Value.handle.DisplayMask(false);
        }

        return false;
    }

    public void Play(bool iForward)
    {
        // DoStart runs first so the close button and masks are set up even if Play comes before
        // Unity's start.
        DoStart();

        if (tween != null)
        {
            tween.Play(iForward);
        }
        else if (anim != null)
        {
            anim.Play(iForward);
        }
    }

    public void DisplaySlogan(string iText)
    {
        SetText(labSlogan, iText);
    }

    public void DisplayNotify(eUIView iMenuSub, string iText)
    {
        DoStart();

        // A view with no button on this panel is ignored.
        if (dicMenuBtn.ContainsKey(iMenuSub))
        {
            dicMenuBtn[iMenuSub].handle.DisplayNotify(iText);
        }
    }
}
