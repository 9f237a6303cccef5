using UnityEngine;

/// <summary>
/// 隊伍欄位：有隊員時顯示隊員，沒有時顯示空欄
/// </summary>
public class UITownTeam_OurTeamMember : UITownTeam_Cell_RoleInfo
{
    public GameObject goEmpty;
    public GameObject goMember;

    public override void Display(GameGuild iCell)
    {
        SetActive(goEmpty, iCell == null);
        SetActive(goMember, iCell != null);
        if (iCell == null)
        {
            nowGuild = null;
            SetOnClick(UI_Player, null, eEventDelegateType.Delegate, false);
            return;
        }
        base.Display(iCell);
    }
}
