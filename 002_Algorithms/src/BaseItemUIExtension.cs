/*
 * Maps a BaseItem's grade to display resources by casting GetGrade() to an index into the
 * GameColor and GameSprite singletons, which clamp it into their tables.
 */
using UnityEngine;

/// <summary>
/// BaseItem UI扩展.
/// </summary>
public static class BaseItemUIExtension
{
    /// <summary>
    /// BaseItem扩展: 获取文本颜色.
    /// </summary>
    public static string GetGradeTextColor(this BaseItem ITEM)
    {
        // A null item gets the fixed GameColor.ERROR hex, while the other methods here fall back
        // to grade 0.
        if (ITEM == null) { return GameColor.ERROR; }
        return Singleton<GameColor>.Instance.GetGradeTextColor((int)ITEM.GetGrade());
    }

    /// <summary>
    /// BaseItem扩展: 获取Sprite颜色.
    /// </summary>
    public static Color GetGradeSpriteColor(this BaseItem ITEM, byte iAlpha = 1)
    {
        string cHex = string.Empty;
        if (ITEM == null) { cHex = Singleton<GameColor>.Instance.GetGradeSpriteColor(0); }
        else { cHex = Singleton<GameColor>.Instance.GetGradeSpriteColor((int)ITEM.GetGrade()); }
        // The looked-up hex string and iAlpha are converted together by Utility.HexToColor.
        return Utility.HexToColor(cHex, iAlpha);
    }

    /// <summary>
    /// BaseItem扩展: 获取包裹中icon背景图标资源ID.
    /// </summary>
    public static int GetBagIconBgSpriteID(this BaseItem ITEM)
    {
        // Grade 7, for example, clamps to index 4, the last of the five bag background IDs.
        if (ITEM == null) { return Singleton<GameSprite>.Instance.GetBagIconBgSpriteID(0); }
        return Singleton<GameSprite>.Instance.GetBagIconBgSpriteID((int)ITEM.GetGrade());
    }

    /// <summary>
    /// BaseItem扩展: 获取文字图标资源ID.
    /// </summary>
    public static int GetGradeSpriteID(this BaseItem ITEM)
    {
        if (ITEM == null) { return Singleton<GameSprite>.Instance.GetGradeSpriteID(0); }
        return Singleton<GameSprite>.Instance.GetGradeSpriteID((int)ITEM.GetGrade());
    }
}
