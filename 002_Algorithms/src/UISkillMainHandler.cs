/*
 * Guild building screen. Start subscribes to the remove and upgrade results, sets the shared info
 * panel to RemoveAndUpgrade, wires the scroll's build callback and gathers every slot icon into a
 * dictionary keyed by position. Clicking an icon records its position in mCurPos. Build, remove
 * and upgrade requests all send mCurPos, and their results redraw that icon and refresh the
 * labels, which also list the power detail of each built slot.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class UISkillMainHandler : UIHandler
{
    public BoxCollider btnClose;
    public UILabel labCoinGold, labCoinSilver, labCount, labTime;
    public UILabel labSkillName, labSkillPlus;
    
    public BoxCollider btnOverview;
    public UISkillScrollHandler hSkillScroll;
    public UISkillInfoHandler hSkillInfo;

    private Dictionary<int, UISkillIconHandler> dictSkillIcon;

    private int mCurPos;

    void Start()
    {
        // The upgrade-result event goes to OnBuildOrUpgradeFinish, which also closes the build
        // scroll.
        Singleton<MsgHandler>.Instance.BuildingRemoveResult += new MsgHandler.OnBuildingRemoveResult(OnRemoveFinish);
        Singleton<MsgHandler>.Instance.BuildingUpgradeResult +=new MsgHandler.OnBuildingUpgradeResult(OnBuildOrUpgradeFinish);

        SetOnClick(btnClose, BackToPreView);

        // Set once here; this panel opens only for built slots, where remove and upgrade apply.
        hSkillInfo.State = UISkillInfoHandler.eState.RemoveAndUpgrade;
        // The skill argument is dropped because the requests are keyed by mCurPos, not by skill.
        hSkillInfo.OnClickUpgrade = (ActorSkill _iSkill) => { OnClickUpgrade(); };
        hSkillInfo.OnClickRemove = (ActorSkill _iSkill) => { OnClickRemove(); };
        hSkillScroll.OnClickBuild = OnClickBuild;

        SetOnClick(btnOverview, OnClickOverview);
        
        // SetIcons must run before DisplayValue, which loops over dictSkillIcon; a null dictionary
        // there would throw.
        SetIcons();
        DisplayValue();
    }

    void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.BuildingRemoveResult -= new MsgHandler.OnBuildingRemoveResult(OnRemoveFinish);
        Singleton<MsgHandler>.Instance.BuildingUpgradeResult -= new MsgHandler.OnBuildingUpgradeResult(OnBuildOrUpgradeFinish);
    }

    void DisplayValue()
    {
        SetText(labCoinGold, (GameWorld.MyGuild.Money1 + GameWorld.MyGuild.Money2).ToString());
        SetText(labCoinSilver, (GameWorld.MyGuild.Money3).ToString());
        SetText(labCount,(GameWorld.MyGuild.BuildingPoint).ToString());
        SetText(labTime, "?");
        // One line per built slot's power detail; empty and locked slots have no skill and are
        // skipped.
        StringBuilder nameBlder = new StringBuilder();
        foreach (KeyValuePair<int, UISkillIconHandler> pair in dictSkillIcon)
        {
            if (pair.Value.Skill != null)
            {
                nameBlder.Append(pair.Value.Skill.GetPowerDetail()+"\n");
            }
        }
        SetText(labSkillName, nameBlder);
        SetText(labSkillPlus, string.Empty);
    }

    private void SetIcons()
    {
        // Guard so the icons are gathered and wired only once.
        if (dictSkillIcon != null)
        {
            return;
        }

        dictSkillIcon = new Dictionary<int, UISkillIconHandler>();

        // Gathers the active icon handlers in the scene; Add throws ArgumentException if two share
        // the same positon.
        UISkillIconHandler[] skillIcons = FindObjectsOfType<UISkillIconHandler>();
        foreach (UISkillIconHandler skillIcon in skillIcons)
        {
            dictSkillIcon.Add(skillIcon.positon, skillIcon);
            skillIcon.OnClick = OnClickIcon;
            skillIcon.Display();
        }
    }


    private void OnClickOverview()
    {
        hSkillScroll.Display(UISkillScrollHandler.eState.Overview);
    }

    private void OnClickIcon(int iPos, GuildSkill iSkill, UISkillIconHandler.eState iState)
    {
        // Stored for every click, locked ones included, before the state is checked; later
        // requests send this position.
        mCurPos = iPos;

        switch(iState)
        {
            case UISkillIconHandler.eState.Build:
                hSkillInfo.Display(iSkill);
                break;
            case UISkillIconHandler.eState.Empty:
                hSkillScroll.Display(UISkillScrollHandler.eState.Build);
                break;
            case UISkillIconHandler.eState.Lock:
                break;
        }
    }

    /// <summary>
    /// The skill chosen in the build scroll is sent together with the slot position stored by the
    /// last icon click.
    /// </summary>
    private void OnClickBuild(ActorSkill iSkill)
    {
        CClientSendMessage.SendGuildBuildingBuild(mCurPos, iSkill.SkillID);
    }

    private void OnClickRemove()
    {
        CClientSendMessage.SendGuildBuildingRemove(mCurPos);
    }

    private void OnClickUpgrade()
    {
        CClientSendMessage.SendGuildBuildingUpgrade(mCurPos);
    }

    private void OnRemoveFinish()
    {
        hSkillInfo.Disable();
        // mCurPos comes from a clicked icon's positon, which is also its key in the dictionary.
        dictSkillIcon[mCurPos].Display();
        DisplayValue();
    }

    private void OnBuildOrUpgradeFinish()
    {
        // Closes both the build scroll and the info panel, since either one may have started the
        // request.
        hSkillScroll.Disable();
        hSkillInfo.Disable();
        dictSkillIcon[mCurPos].Display();
        DisplayValue();
    }

}
