/*
 * Hosts the hero growth screen. DoStart picks the hero to show and wires five feature buttons,
 * each of which opens a sub-dialog with the cached hero. Previous and next buttons step through
 * the guild's hero list with wrap-around. Display caches the hero and passes it to
 * UIHeroInfoHandler, which draws the model and stats, and taps on the background or the info
 * scroll view close the skill popup and the extended info. When SettingManager.Local is set, the
 * feature buttons are masked and show an unopened message instead.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHeroGrowMainHandler : UIHandler
{
    public System.Action OnClickClose
    {
        set
        {
            SetOnClick(btnClose, value);
        }
    }

    public BoxCollider btnClose;
    public Collider colliderTouch;
    public BoxCollider btnPre;
    public BoxCollider btnNext;

    public UIHeroInfoHandler handlerHeroInfo;
    public UIBtnWithNotifyHandler btnAdvanced;
    public UIBtnWithNotifyHandler btnItem;
    public UIBtnWithNotifyHandler btnSkill;
    public UIBtnWithNotifyHandler btnGod;
    public UIBtnWithNotifyHandler btnExercise;

    public UIHeroAdvancedHandler dialogAdvanced;
    public UIHeroItemGrowHandler dialogItem;
    public UIHeroSkillMainHandler dialogSkill;
    public UIHeroGodhoodMainHandler dialogGod;
    public UIHeroExerciseHandler dialogExercise;

    private GameHero mCacheHero;

    /// <summary>
    /// Finds the cached hero by RoleID and returns the one after it, wrapping from last to first:
    /// in a list of 3 with the hero at index 2 this returns index 0. It returns null when there is
    /// no cached hero, fewer than two heroes, or no match.
    /// </summary>
    private GameHero GetNextHero()
    {
        if (mCacheHero == null)
        {
            return null;
        }
        List<GameHero> list = GameWorld.MyGuild.GetAllHeroList();
        if (list.Count <= 1)
        {
            return null;
        }
        for (int i = 0; i < list.Count; i++)
        {
            GameHero item = list[i];
            if (item.RoleID == mCacheHero.RoleID)
            {
                if (i == list.Count - 1)
                {
                    return list[0];
                }
                return list[i + 1];
            }
        }
        Debug.LogError("GameGuild::GetNextHero not find!");
        return null;
    }

    /// <summary>
    /// Mirrors GetNextHero, except that from index 0 it wraps to the last hero.
    /// </summary>
    private GameHero GetPreHero()
    {
        if (mCacheHero == null)
        {
            return null;
        }
        List<GameHero> list = GameWorld.MyGuild.GetAllHeroList();
        if (list.Count <= 1)
        {
            return null;
        }
        for (int i = 0; i < list.Count; i++)
        {
            GameHero item = list[i];
            if (item.RoleID == mCacheHero.RoleID)
            {
                if (i == 0)
                {
                    return list[list.Count - 1];
                }
                return list[i - 1];
            }
        }
        Debug.LogError("GameGuild::GetPreHero not find!");
        return null;
    }

    protected override bool DoStart()
    {
        // Display calls DoStart on every call, and DoStart below calls Display, so the setup here
        // runs once only if base.DoStart returns true on later calls.
        if (base.DoStart())
        {
            return true;
        }

        // This subscription is removed in OnDestroy, and its handler redraws the info panel after
        // an advance result.
        MsgHandler.Instance.HeroUpGradeResult += OnAdvanceFinish;

        handlerHeroInfo.UISkillHandler.gameObject.SetActive(false);

        if (dialogAdvanced != null)
        {
            dialogAdvanced.OnClickClose += OnCloseDialog;
        }

        if (dialogItem != null)
        {
            dialogItem.OnClickClose += OnCloseDialog;
        }

        if (dialogSkill != null)
        {
            dialogSkill.OnClickClose += OnCloseDialog;
        }

        if (dialogGod != null)
        {
            dialogGod.OnClickClose += OnCloseDialog;
        }

        if (dialogExercise != null)
        {
            dialogExercise.OnClickClose += OnCloseDialog;
        }

        // The close button returns to the previous view.
        OnClickClose = BackToPreView;
        btnAdvanced.OnClick = OnClickOpenAdvanced;
        btnItem.OnClick = OnClickOpenItem;
        btnSkill.OnClick = OnClickOpenSkill;
        btnGod.OnClick = OnClickOpenGod;
        btnExercise.OnClick = OnClickOpenExercise;
        SetOnClick(btnPre, OnClickPreHero);
        SetOnClick(btnNext, OnClickNextHero);
        SetOnClick(colliderTouch, OnClickPanelBg);
        SetOnClick(handlerHeroInfo.scrollViewCollider, OnClickPanelBg);

        GameHero hero = null;
        // A GameHero passed as the first cached object takes priority, and then previous and next
        // are hidden because that hero is shown on its own.
        object[] cacheObject = Singleton<UIManager>.Instance.GetCacheObject();
        if (cacheObject != null && cacheObject.Length > 0)
        {
            hero = cacheObject[0] as GameHero;
        }
        if (hero == null)
        {
            // Otherwise the hero is looked up by the role id held in GameWorld.gUICacheValue, and
            // if there is still no hero, stepping is disabled as well.
            hero = GameWorld.MyGuild.GetHeroByRoleId(GameWorld.gUICacheValue);
        }
        else
        {
            btnPre.gameObject.SetActive(false);
            btnNext.gameObject.SetActive(false);
        }
        if (hero == null)
        {
            btnPre.gameObject.SetActive(false);
            btnNext.gameObject.SetActive(false);
        }
        // This runs after the feature buttons get their OnClick, so Local mode can mask them.
        SetUnknownBtn();
        if (hero != null)
        {
            // Talent skills are set up before the hero's first display.
            hero.InitTalentSkill();
            Display(hero);
        }
        return false;
    }

    void OnDestroy()
    {
        MsgHandler.Instance.HeroUpGradeResult -= OnAdvanceFinish;
    }

    public void Display(GameHero iHero)
    {
        // This makes sure setup has run even when Display is called before DoStart.
        DoStart();
        handlerHeroInfo.UISkillHandler.gameObject.SetActive(false);
        // When IsNull reports the hero missing, as with a null from GetNextHero, the cached hero
        // and panel are left unchanged.
        if (IsNull(iHero))
        {
            return;
        }
        mCacheHero = iHero;
        handlerHeroInfo.Display(mCacheHero);
        gameObject.SetActive(true);
    }

    private void SetUnknownBtn()
    {
        SetUnknownBtn(btnAdvanced);
        SetUnknownBtn(btnItem);
        SetUnknownBtn(btnSkill);
        SetUnknownBtn(btnGod);
        SetUnknownBtn(btnExercise);
    }
    private void SetUnknownBtn(UIBtnWithNotifyHandler hdlBtn)
    {
        // In Local mode the button gets a mask and a click that shows the unopened text and closes
        // the background popups.
        if (SettingManager.Local)
        {
            hdlBtn.EnableMask(true);
            SetOnClick(hdlBtn.btn, () =>
            {
                Singleton<UIManager>.Instance.DisplayMessageShot(Singleton<GameText>.Instance.GetText(eGameText.Unopened));
                OnClickPanelBg();
            });
        }
        else
        {
            hdlBtn.EnableMask(false);
        }
    }

    private void OnClickPanelBg()
    {
        handlerHeroInfo.UISkillHandler.Disable();
        // SendMessage calls the OnClick method on btnExtendClose's object, which acts as a tap on
        // it.
        handlerHeroInfo.btnExtendClose.SendMessage("OnClick");
    }

    private void OnClickPreHero()
    {
        Display(GetPreHero());
    }

    private void OnClickNextHero()
    {
        Display(GetNextHero());
    }

    private void OnCloseDialog()
    {
    }

    private void OnClickOpenAdvanced()
    {
        dialogAdvanced.Display(mCacheHero);
        // Each opener shows its dialog for the cached hero, then closes the skill popup and the
        // extended info behind it.
        OnClickPanelBg();
    }

    private void OnClickOpenItem()
    {
        dialogItem.Display(mCacheHero);
        OnClickPanelBg();
    }

    private void OnClickOpenSkill()
    {
        dialogSkill.Display(mCacheHero);
        OnClickPanelBg();
    }

    private void OnClickOpenGod()
    {
        dialogGod.Display(mCacheHero);
        OnClickPanelBg();
    }

    private void OnClickOpenExercise()
    {
        dialogExercise.Display(mCacheHero);
        OnClickPanelBg();
    }

    private void OnAdvanceFinish()
    {
        handlerHeroInfo.Display(mCacheHero);
    }

}
