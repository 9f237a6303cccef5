/*
 * Builds the guild main screen, which switches between the menu panels of the guild NPCs and keeps
 * a floating HUD over each NPC. The HUD and menu tables are built lazily from child handlers and
 * keyed by eGuildNPC. SwitchMenu plays the old menu backward and the new one forward, and runs its
 * callback only after no menu is still playing. SetNpcHudTrans attaches each HUD to a scene
 * transform and destroys any HUD left without one, so later calls only see HUDs that were kept.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("UIHandler/主畫面/UIGuildMainHandler (公會)")]
public class UIGuildMainHandler : UIHandler
{
    public Collider btnCheatShop;
    public Collider btnTown;
    public UIGuildInfoHandler handlerGuildInfo;
    public UIGuildLevelUpHandler handlerGuildLevelUp;
    public UITweener tweenNpcHud;

    /// <summary>
    /// Backing cache for dictNpcHud; once built it is never rebuilt, so entries removed in
    /// SetNpcHudTrans stay gone.
    /// </summary>
    Dictionary<eGuildNPC, UIHudWithEnumHandler> mDictNpcHud;
    Dictionary<eGuildNPC, UIHudWithEnumHandler> dictNpcHud
    {
        get
        {
            if (mDictNpcHud == null)
            {
                // On first access, collects the HUD handlers under this object, keyed by the
                // eGuildNPC cast from each handle's enumIndex.
                mDictNpcHud = GetHandlers<eGuildNPC, UIHudWithEnumHandler>(
                    gameObject
                    , _iHandler => { return new UIEnumMode<eGuildNPC>() { enumMode = _iHandler.handle.enumMode, enumValue = (eGuildNPC)_iHandler.handle.enumIndex }; }
                    , eEnumMode.GuildNPC
                    );
            }

            return mDictNpcHud;
        }
    }

    Dictionary<eGuildNPC, UIGuildMenuHandler> mDictMenu;
    Dictionary<eGuildNPC, UIGuildMenuHandler> dictMenu
    {
        get
        {
            if (mDictMenu == null)
            {
                // Each menu is keyed by its own enumNpc field, not by a value stored on a handle.
                mDictMenu = GetHandlers<eGuildNPC, UIGuildMenuHandler>(
                    gameObject
                    , _iHandler => { return new UIEnumMode<eGuildNPC>() { enumMode = eEnumMode.GuildNPC, enumValue = _iHandler.enumNpc }; }
                    , eEnumMode.GuildNPC
                    );
            }

            return mDictMenu;
        }
    }

    public System.Action<eUIView> onClickMenuBtn
    {
        set
        {
            // A null assignment is ignored, so the click handlers already on the menus stay in
            // place.
            if (value == null) return;

            foreach (var tPair in dictMenu)
            {
                tPair.Value.onClickMenuBtn = value;
            }
        }
    }

    /// <summary>
    /// Starts at the default eGuildNPC value. A first SwitchMenu to that value counts as already
    /// current, so no animation plays.
    /// </summary>
    eGuildNPC mCurMenu;
    public eGuildNPC curMenu
    {
        get { return mCurMenu; }
        private set { mCurMenu = value; }
    }

    Action onSwitchMenuAnimFinish;

    protected override bool DoStart()
    {
        // The setup below runs only when the base DoStart returns false.
        if (base.DoStart()) return true;

        SetOnClick(btnCheatShop, Test.OpenItemShopUI);

        foreach (var tPair in dictMenu)
        {
            // Every menu reports its animation end here, so OnSwitchMenuAnimFinish can check
            // whether all menus have stopped.
            tPair.Value.onAnimFinish = OnSwitchMenuAnimFinish;
        }

        handlerGuildInfo.Display();

        return false;
    }

    public bool IsContainMenuSub(eGuildNPC iENpc)
    {
        return dictMenu.ContainsKey(iENpc);
    }

    public void SwitchMenu(eGuildNPC iMenu, Action iOnFinish = null)
    {
        // Calling DoStart first makes sure the menus' finish callbacks are wired before any
        // animation plays.
        DoStart();

        if (curMenu == iMenu)
        {
            // Switching to the menu that is already current finishes at once, without waiting for
            // an animation.
            if (iOnFinish != null) iOnFinish();
            return;
        }

        onSwitchMenuAnimFinish = iOnFinish;

        // A value with no menu entry, such as the starting default, skips its half of the
        // transition.
        if (dictMenu.ContainsKey(curMenu))
        {
            PlayNpcHud(curMenu, false);
            dictMenu[curMenu].Play(false);
        }

        if (dictMenu.ContainsKey(iMenu))
        {
            PlayNpcHud(iMenu, true);
            dictMenu[iMenu].Play(true);
        }

        curMenu = iMenu;
    }

    void PlayNpcHud(eGuildNPC iMenu, bool iForward)
    {
        // Only the TOWN menu drives the shared NPC HUD tween. Leaving TOWN plays it backward and
        // entering TOWN plays it forward.
        if (iMenu == eGuildNPC.TOWN)
        {
            tweenNpcHud.Play(iForward);
        }
    }

    void OnSwitchMenuAnimFinish()
    {
        foreach (var tPair in dictMenu)
        {
            // Any menu still animating means the transition is not finished yet. The last menu to
            // stop triggers the callback.
            if (tPair.Value.isPlaying)
            {
                return;
            }
        }

        if (onSwitchMenuAnimFinish != null) onSwitchMenuAnimFinish();
    }

    public void SetNpcHudTrans(Dictionary<eGuildNPC, Transform> iTrans)
    {
        foreach (var tPair in iTrans)
        {
            if (!dictNpcHud.ContainsKey(tPair.Key))
            {
                continue;
            }

            UIFollowTarget tFollowTarget = dictNpcHud[tPair.Key].handle.behaviour;
            // HUDs without a follow behaviour are skipped here and removed in the cleanup loop
            // below.
            if (tFollowTarget == null) continue;

            tFollowTarget.target = tPair.Value;
            bool isActive = tFollowTarget.target != null;
            // The HUD is shown only when its target exists and is active in the scene hierarchy.
            isActive = isActive && tFollowTarget.target.gameObject.activeInHierarchy;
            tFollowTarget.gameObject.SetActive(isActive);
        }

        // Loops over a copy, because removing from the dictionary while enumerating it directly
        // would throw. HUDs that got no target here, including keys missing from iTrans, are
        // destroyed.
        foreach (var tPair in new List<KeyValuePair<eGuildNPC, UIHudWithEnumHandler>>(dictNpcHud))
        {
            if (tPair.Value.handle.behaviour == null || tPair.Value.handle.behaviour.target == null)
            {
                GameObject tGO = tPair.Value.gameObject;
                dictNpcHud.Remove(tPair.Key);
                DestroyImmediate(tGO);
            }
        }
    }

    public void DisabelNpcHud()
    {
        foreach (var tPair in dictNpcHud)
        {
            dictNpcHud[tPair.Key].gameObject.SetActive(false);
        }
    }

    public void DisplayNpcHud(eGuildNPC iEnum, bool iEnable)
    {
        if (dictNpcHud.ContainsKey(iEnum))
        {
            // The HUD's active state is changed only when it already follows a target.
            Transform tTrans = dictNpcHud[iEnum].handle.behaviour.target;

            if (tTrans == null) return;

            dictNpcHud[iEnum].gameObject.SetActive(iEnable);
        }
    }
}
