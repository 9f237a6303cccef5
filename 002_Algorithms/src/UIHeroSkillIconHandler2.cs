/*
 * Skill icon buttons, where each handle keeps a SkillIconAdapter for its skill and redraws the
 * icon when the skill changes. The battle handle gathers the icon handlers under a parent into a
 * dictionary keyed by part. It fills parts 0 to 2 from a hero's three skill positions and gives
 * all of them one shared click callback.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 英雄技能ICON處理
/// </summary>
[AddComponentMenu("UIHandler/英雄/UIHeroSkillIconHandler (技能圖示)")]
public class UIHeroSkillIconHandler2 : UIBtnHandler<UIHeroSkillIconHandle>
{
}


[System.Serializable]
public class UIHeroSkillIconHandle : UIBtnWithEnumValueHandle<ePart, SkillIconAdapter>
{
    public UISprite sprIcon;
    public Transform trans;

    SkillIconAdapter mCacheSkill { get { return cacheValue; } set { cacheValue = value; } }

    /// <summary>
    /// The adapter is created once and then reused, with its obj swapped for a new skill. After
    /// that, the icon is redrawn only when the skill differs from the cached one.
    /// </summary>
    public void Display(ActorSkill iSkill)
    {
        if (cacheValue == null)
        {
            cacheValue = new SkillIconAdapter(iSkill);
            DisplayIcon();
        }

        if (cacheValue.actorSkill != iSkill)
        {            
            cacheValue.obj = iSkill;
            DisplayIcon();
        }
    }

    /// <summary>
    /// A null skill hides the icon instead of leaving the previous one on screen.
    /// </summary>
    void DisplayIcon()
    {
        if (cacheValue.actorSkill != null)
        {
            sprIcon.gameObject.SetActive(true);
            Utility.SetTexture(sprIcon, mCacheSkill.GetIcon());
        }
        else
            sprIcon.gameObject.SetActive(false);
    }
}

public class UIHeroSkillIconBattleHandle
{
    public Dictionary<ePart, UIHeroSkillIconHandler2> dict;

    public UIHeroSkillIconBattleHandle(GameObject iParent)
    {
        // Each handler is keyed by its handle's own enumValue.
        dict = Utility.GetHandlers<ePart, UIHeroSkillIconHandler2>(iParent, (_iHandler) =>
        {
            return new UIEnumMode<ePart> { enumMode = eEnumMode.Part, enumValue = _iHandler.handle.enumValue };

        }, eEnumMode.Part);
    }

    public void Display(HeroAdapter iHero)
    {
        Display(ePart.Part_0, iHero.GetSkillByPos(e_type_skill_usePos.pos_skill1));
        Display(ePart.Part_1, iHero.GetSkillByPos(e_type_skill_usePos.pos_skill2));
        Display(ePart.Part_2, iHero.GetSkillByPos(e_type_skill_usePos.pos_skill3));
    }

    public void Display(GameHero iHero)
    {
        Display(ePart.Part_0, iHero.GetSkillByPos(e_type_skill_usePos.pos_skill1));
        Display(ePart.Part_1, iHero.GetSkillByPos(e_type_skill_usePos.pos_skill2));
        Display(ePart.Part_2, iHero.GetSkillByPos(e_type_skill_usePos.pos_skill3));
    }

    /// <summary>
    /// Parts with no handler under the parent are skipped without error.
    /// </summary>
    public void Display(ePart iPart, ActorSkill iSkill)
    {
        if (!dict.ContainsKey(iPart)) return;
        dict[iPart].handle.Display(iSkill);
    }

    /// <summary>
    /// The setter only reaches handlers already in dict, which is filled once in the constructor.
    /// </summary>
    public System.Action<ePart, SkillIconAdapter> onClickWithEnum
    {
        set
        {
            foreach (var tPair in dict)
            {
                tPair.Value.handle.onClickWithEnum = value;
            }
        }
    }
}
