/*
 * Extends the hero icon adapter with delegates that expose GameHero data to UI code through the
 * inherited obj field. Each delegate casts obj to GameHero when invoked and returns a placeholder
 * while obj is null, so a missing hero yields neutral values rather than a null dereference.
 */
using System;

/// <summary>
/// GameHero 适配模板.
/// </summary>
public class HeroAdapter : HeroIconAdapter
{
    public Func<int>    GetModelID;
    public Func<int>    GetCurExp;
    public Func<int>    GetMaxExp;
    public Func<int>    GetCurSoul;
    public Func<int>    GetMaxSoul;
    public Func<string> GetGradeText;
    public Func<int>    GetFightValue;
    public Func<string> GetDesc;
    public Func<string> GetBaseInfo;
    public Func<string> GetDetailInfo;
    public Func<int>    GetJobSpriteID;
    public Func<int>    GetBoxBgSpriteID;
    public Func<e_type_skill_usePos, ActorSkill> GetSkillByPos;

    //============================================================================================================

    public HeroAdapter(GameHero iHero)
        : base(iHero)
    {
        //========================================================================================================
        //适配:
        GetModelID          = delegate { return obj == null ? -1 : (obj as GameHero).GetModelID(); };
        // Numeric getters use -1 as the no-hero value; text getters use an empty string.
        GetCurExp           = delegate { return obj == null ? -1 : (obj as GameHero).CurExp; };
        GetMaxExp           = delegate { return obj == null ? -1 : (obj as GameHero).MaxExp; };
        // The soul pair reads GetCurSprite and GetAdvanceSprite from the hero.
        GetCurSoul          = delegate { return obj == null ? -1 : (obj as GameHero).GetCurSprite(); };
        GetMaxSoul          = delegate { return obj == null ? -1 : (obj as GameHero).GetAdvanceSprite(); };
        GetGradeText        = delegate { return obj == null ? string.Empty : (obj as GameHero).GetGradeText(); };
        GetFightValue       = delegate { return obj == null ? -1 : (obj as GameHero).GetCombatAmount(); };
        GetDesc             = delegate { return obj == null ? string.Empty : (obj as GameHero).GetStory(); };
        GetBaseInfo         = delegate { return obj == null ? string.Empty : (obj as GameHero).GetSampleInfo(); };
        GetDetailInfo       = delegate { return obj == null ? string.Empty : (obj as GameHero).GetDetailInfo(); };
        GetJobSpriteID      = delegate { return obj == null ? -1 : (obj as GameHero).GetJobSpriteID(); };
        // Unlike its neighbours, this falls back to a real resource, the index-0 box background
        // from GameSprite, when obj is null.
        GetBoxBgSpriteID    = delegate { return obj == null ? Singleton<GameSprite>.Instance.GetBoxBgSpriteID(0) : (obj as GameHero).GetBoxBgSpriteID(); };
        // Takes the skill position as an argument and returns null when there is no hero.
        GetSkillByPos       = delegate(e_type_skill_usePos _iPos) { return obj == null ? null : (obj as GameHero).GetSkillByPos(_iPos); };
        //========================================================================================================
    }
}
