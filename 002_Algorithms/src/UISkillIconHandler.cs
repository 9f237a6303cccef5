/*
 * One guild building slot at a fixed position. Display looks up the skill built at that position,
 * SetState picks Build, Empty or Lock, and the icon, text, button and arrow then follow that
 * state. OnClick wraps a callback that reports the position, skill and state at the moment of the
 * click.
 */
using UnityEngine;
using System;

public class UISkillIconHandler : UIHandler
{
    public enum eState
    {
        Build,
        Empty,
        Lock
    }

    public int positon;
    public BoxCollider btn;
	public UISprite sprIcon;
	public UILabel labText;
    public UISprite sprArrow;

    private GuildSkill mSkill;

    private eState State { get; set; }

    /// <summary>
    /// Write-only; the lambda reads mSkill and State when it is clicked, so it reports what the
    /// latest Display set.
    /// </summary>
    public Action<int, GuildSkill, eState> OnClick
    {
        set { SetOnClick(btn, () => value.Invoke(positon, mSkill, State), eEventDelegateType.Delegate); }
    }

    public GuildSkill Skill { get { return mSkill; } }

    public void Display()
    {
        mSkill = GameWorld.MyGuild.GetSkillByPos(positon);
        SetState();

        switch (State)
        {
            case eState.Build:
                SetTexture(sprIcon, mSkill.GetIcon());
                SetText(labText, string.Empty);
                break;
            case eState.Empty:
                SetTexture(sprIcon, 1601002);
                SetText(labText, string.Format("可建造"));
                break;
            case eState.Lock:
                SetTexture(sprIcon, 1601001);
                // The locked text uses the position as the level, so position 3 shows "Lv.3开放".
                SetText(labText, string.Format("Lv.{0}开放", positon));
                break;
        }

        sprIcon.MakePixelPerfect();
        // Locked slots can't be clicked, and the arrow appears only on empty slots.
        btn.enabled = State != eState.Lock;
        sprArrow.gameObject.SetActive(State == eState.Empty);
    }

    /// <summary>
    /// With no skill, the slot is Empty when its position is at most the maximum for the guild
    /// level; with a maximum of 4, position 4 is Empty and position 5 is Lock.
    /// </summary>
    private void SetState()
    {
        if (mSkill == null)
        {
            if (positon <= GuildBuildingData.GetMaxPosByGuildLevel(GameWorld.MyGuild.Level))
            {
                State = eState.Empty;
            }
            else
            {
                State = eState.Lock;
            }
        }
        else
        {
            State = eState.Build;
        }

    }
}
