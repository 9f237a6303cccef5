/*
 * Turns a hero's grade, job and fight position into display text, sprite ids and colours, reading
 * from the GameText, GameSprite and GameColor singletons. Grade text is found by adding the
 * grade's numeric value to the first grade text id, so the grade texts must sit next to each other
 * in grade order. The sprite and colour lookups pass the grade or job on as an integer.
 */
using UnityEngine;

/// <summary>
/// GameHero UI扩展.
/// </summary>
public static class GameHeroUIExtension
{
    /// <summary>
    /// GameHero扩展: 获取品阶文字.
    /// </summary>
    public static string GetGradeText(this GameHero HERO)
    {
        // The grade value is an offset from Hero_Grade_D; a grade value of 2 picks the text two
        // entries after Hero_Grade_D.
        return Singleton<GameText>.Instance.GetText((eGameText)((int)eGameText.Hero_Grade_D + (int)HERO.Grade));
    }

    /// <summary>
    /// GameHero扩展: 获取下一品阶文字.
    /// </summary>
    public static string GetNextGradeText(this GameHero HERO)
    {
        // Same offset rule as GetGradeText, applied to GetNextGrade instead of the current grade.
        return Singleton<GameText>.Instance.GetText((eGameText)((int)eGameText.Hero_Grade_D + (int)HERO.GetNextGrade()));
    }

    /// <summary>
    /// GameHero扩展: 获取品阶文字图标资源ID.
    /// </summary>
    public static int GetGradeSpriteID(this GameHero HERO)
    {
        return Singleton<GameSprite>.Instance.GetGradeSpriteID((int)HERO.Grade);
    }

    /// <summary>
    /// GameHero扩展: 获取品阶Sprite颜色.
    /// </summary>
    public static Color GetGradeSpriteColor(this GameHero HERO, byte iAlpha = 1)
    {
        // The hex colour from the table is turned into a Color, with iAlpha passed through
        // unchanged.
        return Utility.HexToColor(Singleton<GameColor>.Instance.GetGradeSpriteColor((int)HERO.Grade), iAlpha);
    }

    /// <summary>
    /// GameHero扩展: 获取下一品阶Sprite颜色.
    /// </summary>
    public static Color GetNextGradeColor(this GameHero HERO)
    {
        return Utility.HexToColor(Singleton<GameColor>.Instance.GetGradeSpriteColor((int)HERO.GetNextGrade()));
    }

    /// <summary>
    /// GameHero扩展: 获取职业图标资源ID.
    /// </summary>
    public static int GetJobSpriteID(this GameHero HERO)
    {
        return Singleton<GameSprite>.Instance.GetJobSpriteID(HERO.GetJob());
    }

    /// <summary>
    /// GameHero扩展: 获取卡片背景图标资源ID.
    /// </summary>
    public static int GetBoxBgSpriteID(this GameHero HERO)
    {
        return Singleton<GameSprite>.Instance.GetBoxBgSpriteID((int)HERO.Grade);
    }

    /// <summary>
    /// GameHero扩展: 获取包裹中icon背景图标资源ID.
    /// </summary>
    public static int GetBagIconBgSpriteID(this GameHero HERO)
    {
        return Singleton<GameSprite>.Instance.GetBagIconBgSpriteID((int)HERO.Grade);
    }

    /// <summary>
    /// GameHero扩展: 队伍关系文字(队长、出战).
    /// </summary>
    public static string GetTeamRelationText(this GameHero HERO)
    {
        // Captain is checked first, so a captain shows the captain text and never the plain fight
        // text; heroes with no fight position get an empty string.
        if (HERO.IsCaptain())
            return Singleton<GameText>.Instance.GetText(eGameText.Captain);
        if (HERO.FightHeroPos != e_type_fight_hero_pos.none)
            return Singleton<GameText>.Instance.GetText(eGameText.Fight);
        return string.Empty;
    }
}
