/// <summary>
/// GameSprite Resource ID.
/// </summary>
public class GameSprite : Singleton<GameSprite>
{
    /// <summary>
    /// ERROR is returned by the enum-based lookups below for any value they do not list.
    /// </summary>
    public const int   ERROR             = 1801001;
    public const int   UNKNOWN_MARK      = 1801014;
    /// <summary>
    /// Grade sprite IDs by grade index 0..6; GetGradeSpriteID clamps into this range.
    /// </summary>
    public readonly int[] SPRITE_ID_GRADE         = { 1303021, 1303020, 1303019, 1303018, 1303017, 1303016, 1303015 };
    private readonly int[] SPRITE_ID_BAGICON_BG   = { 1302005, 1302004, 1302003, 1302002, 1302001 };
    private readonly int[] SPRITE_ID_BOX_BG       = { 1303001, 1303002, 1303003, 1303004, 1303005, 1303006};
    private readonly int[] SPRITE_ID_JOB          = { 1701001, 1701002, 1701003, 1701004, 1701005 };
    /// <summary>
    /// Indices 0 and 4 through 7 all share one ID.
    /// </summary>
    private readonly int[] SPRITE_ID_FLOW_BTN     = { 1801010, 1801013, 1801012, 1801011, 1801010, 1801010, 1801010, 1801010 };
    private readonly int[] SPRITE_ID_MONEY_MINI   = { 1801008, 1801009, 1801015 };
    private readonly int[] SPRITE_ID_REWARD       = { 1801019, 1801020, 1801016, 1801021, 1801017, 1801017, 1801018 };
    private readonly int[] SPRITE_ID_REWARD_BG    = { 1302008, 1302009, 1302007 };

    public GameSprite() { }

    /// <summary>
    /// Clamps rather than throws: GetGradeSpriteID(-2) returns the index-0 entry and
    /// GetGradeSpriteID(9) the index-6 entry, the last of seven. The other int-indexed getters
    /// clamp the same way.
    /// </summary>
    public int GetGradeSpriteID(int iIndex)
    {
        iIndex = UnityEngine.Mathf.Clamp(iIndex, 0, SPRITE_ID_GRADE.Length - 1);
        return SPRITE_ID_GRADE[iIndex];
    }

    public int GetBagIconBgSpriteID(int iIndex)
    {
        iIndex = UnityEngine.Mathf.Clamp(iIndex, 0, SPRITE_ID_BAGICON_BG.Length - 1);
        return SPRITE_ID_BAGICON_BG[iIndex];
    }

    public int GetBoxBgSpriteID(int iIndex)
    {
        iIndex = UnityEngine.Mathf.Clamp(iIndex, 0, SPRITE_ID_BOX_BG.Length - 1);
        return SPRITE_ID_BOX_BG[iIndex];
    }

    public int GetJobSpriteID(int iIndex)
    {
        iIndex = UnityEngine.Mathf.Clamp(iIndex, 0, SPRITE_ID_JOB.Length - 1);
        return SPRITE_ID_JOB[iIndex];
    }

    public int GetFlowBtnSpriteID(int iIndex)
    {
        iIndex = UnityEngine.Mathf.Clamp(iIndex, 0, SPRITE_ID_FLOW_BTN.Length - 1);
        return SPRITE_ID_FLOW_BTN[iIndex];
    }

    public int GetMoneyMiniSpriteID(e_type_money iEMoney)
    {
        // moneyType_money1 and moneyType_money2 share the first mini icon; any other money type
        // gets ERROR.
        switch (iEMoney)
        {
            case e_type_money.moneyType_money1:
            case e_type_money.moneyType_money2:
                return SPRITE_ID_MONEY_MINI[0];

            case e_type_money.moneyType_money3:
                return SPRITE_ID_MONEY_MINI[1];

            case e_type_money.moneyType_elite:
                return SPRITE_ID_MONEY_MINI[2];

            default:
                return ERROR;
        }
    }

    public int GetRewardSpriteID(eRewardType iType)
    {
        // Each listed reward type picks a fixed slot: Money1 and Money2 both use slot 0, and
        // HeroExp and Manual read slots 4 and 5, which hold the same ID. Item, list and composite
        // types fall to ERROR like any other unlisted value.
        switch (iType)
        {
            case eRewardType.Money1:
                return SPRITE_ID_REWARD[0];

            case eRewardType.Money2:
                return SPRITE_ID_REWARD[0];

            case eRewardType.Money3:
                return SPRITE_ID_REWARD[1];

            case eRewardType.Elite:
                return SPRITE_ID_REWARD[2];

            case eRewardType.GuildExp:
                return SPRITE_ID_REWARD[3];

            case eRewardType.HeroExp:
                return SPRITE_ID_REWARD[4];

            case eRewardType.Manual:
                return SPRITE_ID_REWARD[5];

            case eRewardType.Contribution:
                return SPRITE_ID_REWARD[6];

            default:
                return ERROR;
        }
    }

    public int GetRewardBgSpriteID(eRewardType iType)
    {
        // Rewards share three backgrounds: Money1 and Money2 use the first, Money3 the second, and
        // the other listed types the third.
        switch (iType)
        {
            case eRewardType.Money1:
            case eRewardType.Money2:
                return SPRITE_ID_REWARD_BG[0];

            case eRewardType.Money3:
                return SPRITE_ID_REWARD_BG[1];

            case eRewardType.Elite:
            case eRewardType.GuildExp:
            case eRewardType.HeroExp:
            case eRewardType.Manual:
            case eRewardType.Contribution:
                return SPRITE_ID_REWARD_BG[2];

            default:
                return ERROR;
        }
    }
}

/// <summary>
/// GameColor Resources ID.
/// </summary>
public class GameColor : Singleton<GameColor>
{
    /// <summary>
    /// Fallback hex string that BaseItemUIExtension returns for a null item.
    /// </summary>
    public const string ERROR = "ff00ff";
    /// <summary>
    /// These are keys, not colors: each getter resolves a key through UITextManager to get the hex
    /// string.
    /// </summary>
    private readonly string[] COLOR_KEY             = { "C41", "C11", "C12", "C13", "C14", "C42" };
    private readonly string[] COLOR_KEY_GRADE_TEXT  = { "C11", "C10", "C9", "C8", "C7" };
    /// <summary>
    /// Eight entries; the first and last share a key.
    /// </summary>
    private readonly string[] COLOR_KEY_DIFFI_TEXT  = { "C11", "C10", "C9", "C8", "C7", "C15", "C16", "C11" };
    private readonly string[] COLOR_KEY_GRADE_SPRITE = { "C6", "C5", "C4", "C3", "C2" };
    private readonly string[] COLOR_KEY_FLOW_TEXT   = { "C29", "C28", "C30", "C31", "C29", "C29", "C29", "C29" };

    public GameColor() { }

    /// <summary>
    /// Unlike the getters below, this indexes COLOR_KEY without clamping, so an eColor value
    /// outside 0..5 throws IndexOutOfRangeException.
    /// </summary>
    public string GetColorHex(eColor iEColor)
    {
        string cKey = COLOR_KEY[(int)iEColor];
        string cHex = Singleton<UITextManager>.Instance.Get(cKey);
        return cHex;
    }

    public string GetGradeTextColor(int iIndex)
    {
        // Five grade keys: indices above 4 clamp to the last and negatives to the first, so grade
        // 6 text uses the same key as grade 4.
        iIndex = UnityEngine.Mathf.Clamp(iIndex, 0, COLOR_KEY_GRADE_TEXT.Length - 1);
        string cKey = COLOR_KEY_GRADE_TEXT[iIndex];
        string cHex = Singleton<UITextManager>.Instance.Get(cKey);
        return cHex;
    }

    public string GetDiffiTextColor(int iIndex)
    {
        iIndex = UnityEngine.Mathf.Clamp(iIndex, 0, COLOR_KEY_DIFFI_TEXT.Length - 1);
        string cKey = COLOR_KEY_DIFFI_TEXT[iIndex];
        string cHex = Singleton<UITextManager>.Instance.Get(cKey);
        return cHex;
    }

    public string GetGradeSpriteColor(int iIndex)
    {
        // Sprite colors use their own five-key table, separate from the grade text keys.
        iIndex = UnityEngine.Mathf.Clamp(iIndex, 0, COLOR_KEY_GRADE_SPRITE.Length - 1);
        string cKey = COLOR_KEY_GRADE_SPRITE[iIndex];
        string cHex = Singleton<UITextManager>.Instance.Get(cKey);
        return cHex;
    }

    public string GetFlowTextColor(int iIndex)
    {
        // Indices 0 and 4 through 7 resolve to the same key.
        iIndex = UnityEngine.Mathf.Clamp(iIndex, 0, COLOR_KEY_FLOW_TEXT.Length - 1);
        string cKey = COLOR_KEY_FLOW_TEXT[iIndex];
        string cHex = Singleton<UITextManager>.Instance.Get(cKey);
        return cHex;
    }
}
