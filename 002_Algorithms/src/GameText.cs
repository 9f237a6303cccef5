/*
 * Resolves eGameText ids to localized strings: each id indexes GameTextKey's KEY table, and that
 * key is looked up in UITextManager. The readonly Text_ arrays list text ids in the order of an
 * enum's values, and the array overload of GetText maps an enum value to its text, clamping
 * out-of-range values. Formatting is forgiving: with no arguments the raw string comes back, and a
 * format that asks for more arguments than were given is retried with the missing ones filled by
 * empty strings.
 */
using UnityEngine;
using System;

/// <summary>
/// 遊戲文字：eGameText經GameTextKey的Key從文字表取得
/// Text_XXX：依枚舉值排列的文字，用GetText(Text_XXX, 值)取
/// </summary>
public class GameText : Singleton<GameText>
{
    /// <summary>
    /// Each Text_ array is indexed by its enum's integer value, so its order has to follow that
    /// enum.
    /// </summary>
    public readonly eGameText[] Text_ItemDegree = { eGameText.Item_Degree_1, eGameText.Item_Degree_2, eGameText.Item_Degree_3, eGameText.Item_Degree_4, eGameText.Item_Degree_5 };

    // e_type_item
    public readonly eGameText[] Text_ItemType =
    {
        eGameText.Item_Armor_Helmet, eGameText.Item_Armor_Clothes, eGameText.Item_Armor_Trousers, eGameText.Item_Armor_Shoes, eGameText.Item_Armor_Ornament,
        eGameText.Item_Armor_Backup1, eGameText.Item_Armor_Backup2, eGameText.Item_Armor_Backup3, eGameText.Item_Armor_Backup4, eGameText.Item_Armor_Backup5,
        eGameText.Item_Weapon_OneHand, eGameText.Item_Weapon_TwoHand, eGameText.Item_Weapon_Bow, eGameText.Item_Weapon_Shoot, eGameText.Item_Weapon_Magic,
        eGameText.Item_Weapon_Backup1, eGameText.Item_Weapon_Backup2, eGameText.Item_Weapon_Backup3, eGameText.Item_Weapon_Backup4, eGameText.Item_Weapon_Backup5,
        eGameText.Item_Use, eGameText.Material, eGameText.Item_SoulStone, eGameText.Essence, eGameText.Gem, eGameText.Item_Chest,
        eGameText.Item_Backup1, eGameText.Item_Picture, eGameText.Item_Backup3, eGameText.Item_Backup4, eGameText.Item_Backup5,
    };

    // e_type_job
    public readonly eGameText[] Text_HeroJob = { eGameText.Job_Soldier, eGameText.Job_Berserker, eGameText.Job_Ranger, eGameText.Job_Mage, eGameText.Job_Assassin };

    // e_type_monster
    public readonly eGameText[] Text_MonsterType = { eGameText.Undefined, eGameText.Monster_Human, eGameText.Monster_Biology_Normal, eGameText.Monster_Biology_Magic };

    // e_type_RaidRating
    public readonly eGameText[] Text_RaidRating =
    {
        eGameText.Raid_Rating_D, eGameText.Raid_Rating_C, eGameText.Raid_Rating_B, eGameText.Raid_Rating_A, eGameText.Raid_Rating_S,
        eGameText.Raid_Rating_Backup1, eGameText.Raid_Rating_Backup2, eGameText.Raid_Rating_Backup3,
    };

    // e_type_TeamMsgBtn
    public readonly eGameText[] Text_TeamMsgBtn =
    {
        eGameText.Team_Msg_Btn_InviteAdd, eGameText.Team_Msg_Btn_AddFriend, eGameText.Team_Msg_Btn_BattleInvite, eGameText.Team_Msg_Btn_ViewBattle, eGameText.Team_Msg_Btn_HeroDetail,
        eGameText.Team_Msg_Btn_LeaveTeam, eGameText.Team_Msg_Btn_KickTeam, eGameText.Team_Msg_Btn_SwitchCaptain, eGameText.Team_Msg_Btn_Block,
    };

    // e_type_Stall
    public readonly eGameText[] Text_StallGoodsType = { eGameText.Stall_Type_Material, eGameText.Stall_Type_Default, eGameText.Stall_Type_Equip };

    // e_type_ExchangeAttrPower
    public readonly eGameText[] Text_GemAttType = { eGameText.All, eGameText.Endurance, eGameText.Agility, eGameText.Intellect };

    /// <summary>
    /// 沒有參數時回傳原文(可再當格式用)，有參數時代入格式；參數不足的部分以空字串代入
    /// </summary>
    public string GetText(eGameText iText, params object[] iArgs)
    {
        // The enum's integer value indexes KEY, and the key found there is what the text manager
        // looks up.
        string _text = Singleton<UITextManager>.Instance.Get(Singleton<GameTextKey>.Instance.KEY[(int)iText]);
        // Without arguments the raw text is returned unformatted, so a caller can keep it and
        // format it later.
        if (iArgs == null || iArgs.Length == 0)
            return _text;

        try
        {
            return string.Format(_text, iArgs);
        }
        catch (FormatException)
        {
            // The retry pads the arguments to ten, filling missing ones with empty strings;
            // "{0}/{1}" with the single argument 5 gives "5/".
            object[] _args = new object[10];
            for (int i = 0; i < _args.Length; i++)
                _args[i] = i < iArgs.Length ? iArgs[i] : string.Empty;
            return string.Format(_text, _args);
        }
    }

    public string GetText(eGameText[] iList, int iIndex)
    {
        // An out-of-range index is clamped to the array's ends, so -1 gives the first text and 99
        // gives the last.
        return GetText(iList[Mathf.Clamp(iIndex, 0, iList.Length - 1)]);
    }

    public string ConvertToPrecentFormat(int iValue)
    {
        return GetText(eGameText.Perctnt, iValue);
    }

    public string ConvertToTimeFormat(int iMinutes, int iSeconds)
    {
        // The minutes and seconds become format arguments 0 and 1 of the time-format text.
        return GetText(eGameText.Time_Format_Minute, iMinutes, iSeconds);
    }
}
