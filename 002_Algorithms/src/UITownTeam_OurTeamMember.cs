/*
 * Shows the empty placeholder for a null slot and always passes the guild to the member cell,
 * which hides itself on null.
 */
using UnityEngine;

/// <summary>
/// 隊伍欄位：有隊員時顯示隊員，沒有時顯示空欄
/// </summary>
public class UITownTeam_OurTeamMember : UIDisplayHandler<GameGuild>
{
    public GameObject goEmpty;
    public UITownTeam_Cell_RoleInfo hdlMember;

    public override void Display(GameGuild iCell)
    {
        SetActive(goEmpty, iCell == null);
        hdlMember.Display(iCell);
    }
}
