/// <summary>
/// Jump targets are valued 0 to 23 by position; backup1 (3) and backup2 (16) hold slots, so
/// removing either would renumber every later target.
/// </summary>
public enum e_type_Code_Jump
{
    None,                   //不跳转
    Progress_Raid,
    Raid,
    backup1,
    UI_Intens,
    UI_Inlay,
    UI_Identify,
    UI_Pay,
    UI_Arena,
    UI_Hero_Main,
    UI_Building,
    UI_Army,
    UI_Hero_Spirit,
    UI_Recruit_Fix,
    UI_Recruit_Random,
    UI_Storage,
    backup2,
    UI_Friend,
    UI_Chat,
    UI_Shop_ID,
    UI_Country,
    UI_Country_War,
    UI_City,
    UI_Hunting
}
