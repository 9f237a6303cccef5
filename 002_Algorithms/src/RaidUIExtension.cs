/// <summary>
/// Raid UI扩展.
/// </summary>
public static class RaidUIExtension
{
    /// <summary>
    /// Raid扩展: 获取评级图标资源ID.
    /// </summary>
    public static int GetRatingSpriteID(this Raid RAID)
    {
        // A null raid shows the grade-0 sprite instead of throwing.
        if (RAID == null) { return Singleton<GameSprite>.Instance.GetGradeSpriteID(0); }
        // The rating enum's integer value is the grade index passed to GameSprite.
        return Singleton<GameSprite>.Instance.GetGradeSpriteID((int)RAID.Rating);
    }

    /// <summary>
    /// 获取难度文字.
    /// </summary>
    public static string GetRaidDifficultyText(e_type_RaidDifficulty iEDiffi)
    {
        // Difficulty texts are consecutive eGameText entries starting at Raid_Diffi_D, so the enum
        // value works as an offset: a difficulty of value 2 reads the entry two places after
        // Raid_Diffi_D.
        return Singleton<GameText>.Instance.GetText((eGameText)((int)eGameText.Raid_Diffi_D + (int)iEDiffi));
    }

    /// <summary>
    /// 获取难度文字颜色(首字以外).
    /// </summary>
    public static string GetRaidDifficultyColor(e_type_RaidDifficulty iEDiffi)
    {
        return Singleton<GameColor>.Instance.GetColorHex(eColor.White);
    }

    /// <summary>
    /// 获取难度文字首字颜色.
    /// </summary>
    public static string GetRaidDifficultyFirstWordColor(e_type_RaidDifficulty iEDiffi)
    {
        // The difficulty's integer value selects the color of the first character.
        return Singleton<GameColor>.Instance.GetDiffiTextColor((int)iEDiffi);
    }
}
