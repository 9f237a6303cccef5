/*
 * Card for one guild building, used both as a standalone info panel with a close button and as a
 * scroll cell. The Display overloads store the skill and then draw it. State decides what comes
 * next: RemoveAndUpgrade shows the upgrade cost through a GuildSkill cast, while Overview and
 * Build run DisplayCondition through a GuildBuildingData cast to check the unlock item. The click
 * properties wrap callbacks that pass the current mSkill.
 */
using UnityEngine;
using System;

public class UISkillInfoHandler : UIHandler
{
    public enum eState
    {
        Overview,
        Build,
        RemoveAndUpgrade
    }

    public BoxCollider btnClose;
    public UISprite sprIcon;
    public UILabel labName, labInfo, labInfoPlus, labMoney;

    public BoxCollider btnRemove, btnUpgrade, btnBuild;
    public UILabel labPointCount;

    public UITextFormat txfPointCount;
    

    // For Build
    public GameObject goPass, goWarn;
    public UILabel labCondition;

    public GameObject goBox;
    


    private ActorSkill mSkill;

    /// <summary>
    /// Set this before Display, because Display reads it to choose between the two casts and
    /// layouts.
    /// </summary>
    public eState State {get;set;}

	/// <summary>
	/// The lambda reads mSkill when it is clicked, so it passes the skill from the latest Display.
	/// </summary>
	public Action<ActorSkill> OnClickBuild
	{
		set{ SetOnClick(btnBuild, () => value(mSkill)); }
	}

    public Action<ActorSkill> OnClickUpgrade
    {
        set { SetOnClick(btnUpgrade, () => value(mSkill)); }
    }

    public Action<ActorSkill> OnClickRemove
    {
        set { SetOnClick(btnRemove, () => value(mSkill)); }
    }

    void Start()
    {
        // Only an instance with a close button hides itself at Start; scroll cells without one
        // stay visible.
        if (btnClose != null)
        {
            SetOnClick(btnClose, Disable);
            Disable();
        }

    }

    /// <summary>
    /// Both overloads store into the same ActorSkill field; the State chosen later must match the
    /// type stored here.
    /// </summary>
    public void Display(GuildSkill iSkill)
    {
        mSkill = iSkill;
        Display();
    }

    public void Display(GuildBuildingData iSkill)
    {
        mSkill = iSkill;
        Display();
    }

    void Display( )
    {
        SetTexture(sprIcon, mSkill.GetIcon());
        sprIcon.MakePixelPerfect();

        SetText(labName, mSkill.GetName());
        SetText(labInfo, mSkill.GetInfo());
        SetText(labMoney, mSkill.GetMoney3());

        // labInfoPlus is optional, so instances without it skip the power detail.
        if (labInfoPlus != null)
        {
            SetText(labInfoPlus, mSkill.GetPowerDetail());
        }

        if (State == eState.RemoveAndUpgrade)
        {
            // Needs mSkill to be a GuildSkill; any other type makes this cast throw
            // InvalidCastException.
            SetText(labPointCount, string.Format("建筑点数-{0}", ((GuildSkill)mSkill).UpgradeBuildPointCost));
        }
        else
        {
            DisplayCondition();
        }

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Needs mSkill to be a GuildBuildingData. With no unlock item the condition passes; holding 2
    /// of 3 needed items fails it and shows "需要&lt;name&gt; 2/3".
    /// </summary>
    void DisplayCondition()
    {
        ActorItem sItem = ((GuildBuildingData)mSkill).UnLockItem;
        bool isPassCondition = true;

        int hasCount = 0;
        int needCount = 0;


        if (sItem != null)
        {
            hasCount = GameWorld.MyGuild.GetItemCount(sItem.ItemID);
            needCount = (int)sItem.GetStackNum();

            if (hasCount < needCount)
            {
                isPassCondition = false;
            }
        }

        if (isPassCondition)
        {
            // In Build mode the build button is shown and the cost text is blank; in Overview mode
            // the button is hidden and the pass mark and green cost are shown.
            if (State == eState.Build)
            {
                btnBuild.gameObject.SetActive(true);
                goPass.SetActive(false);
                SetText(labPointCount, string.Empty);
            }
            else
            {
                btnBuild.gameObject.SetActive(false);
                goPass.SetActive(true);
                SetText(labPointCount, eColor.Green, string.Format("需要建筑点数{0}", ((GuildBuildingData)mSkill).BuildPointCost));
            }
            
            goWarn.SetActive(false);
        }
        else
        {

            // A failed condition hides the build button in both modes and shows the cost in red.
            btnBuild.gameObject.SetActive(false);
            goPass.SetActive(false);
            goWarn.SetActive(true);

            SetText(labCondition, string.Format("需要{0} {1}/{2}", sItem.GetName(), hasCount, needCount));
            SetText(labPointCount, eColor.Red, string.Format("需要建筑点数{0}", ((GuildBuildingData)mSkill).BuildPointCost));
        }
    }
}
