/*
 * Fills one player cell from a guild and hides it for null. A click opens the team menu of the
 * type chosen by GetDialogType, anchored at Target_Box_Hero_Info or at the cell itself when that
 * is unset.
 */
using UnityEngine;

/// <summary>
/// 隊伍畫面玩家列表的一格：軍團名、等級、戰力，點擊開啟隊伍選單
/// </summary>
public class UITownTeam_Cell_RoleInfo : UIDisplayHandler<GameGuild>
{
    public Collider UI_Player;
    public UISprite UI_Hero;
    public UILabel Label_Name;
    public UILabel Label_Lv;
    public UILabel Label_Combat;
    public Transform Target_Box_Hero_Info;

    protected GameGuild nowGuild;

    public override void Display(GameGuild iCell)
    {
        nowGuild = iCell;
        if (nowGuild == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        SetText(Label_Name, nowGuild.Name);
        SetText(Label_Lv, eGameText.LEVEL, nowGuild.Level);
        SetText(Label_Combat, nowGuild.CaptainHero.GetCombatAmount());
        SetTexture(UI_Hero, nowGuild.CaptainHero.GetIcon());
        // Each Display replaces the click handler; the lambda reads nowGuild when clicked, so it
        // uses the latest guild shown.
        SetOnClick(UI_Player, () =>
        {
            Singleton<UIManager>.Instance.DisplayTeamDialog(nowGuild, GetDialogType(), Target_Box_Hero_Info == null ? transform : Target_Box_Hero_Info);
        });
    }

    /// <summary>
    /// 依點到的是誰、自己是不是隊長決定選單
    /// </summary>
    private UIManager.eTeamDialogType GetDialogType()
    {
        // Clicking yourself picks a self type by your leader status; another player not in a team
        // gives AROUND_CLICK; otherwise the type depends on whether you lead, e.g. a leader
        // clicking a teammate gets CLICK_OTHER_AND_ISLEADER.
        bool _isSelf = nowGuild.GlobalID == GameWorld.MyGuild.GlobalID;
        bool _isLeader = SceneCity.scene_city.UI_GetTeamLeaderID() == GameWorld.MyGuild.GlobalID;
        if (_isSelf)
            return _isLeader ? UIManager.eTeamDialogType.CLICK_SELF_AND_ISLEADER : UIManager.eTeamDialogType.CLICK_SELF_AND_ISMEMEBER;
        if (!nowGuild.IsTeam)
            return UIManager.eTeamDialogType.AROUND_CLICK;
        return _isLeader ? UIManager.eTeamDialogType.CLICK_OTHER_AND_ISLEADER : UIManager.eTeamDialogType.CLECIK_OTHER_AND_ISMEMBER;
    }
}
