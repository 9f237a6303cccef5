/*
 * Fills two grids from the city scene: all nearby players, and those in shop state. Both grids are
 * rebuilt whenever a player enters, leaves or changes on the map. Start subscribes the same
 * handlers that OnDestroy removes.
 */
using UnityEngine;

/// <summary>
/// 周圍：附近的玩家與攤位；點玩家看他的資訊，點攤位進入他的攤位
/// </summary>
public class UITownAroundHandler : UIHandler
{
    public Collider Close_Box;
    public UITownAround_RoleInfo RoleInfo = new UITownAround_RoleInfo();
    public UITownAround_StoreInfo StoreInfo = new UITownAround_StoreInfo();

    void Start()
    {
        Singleton<MsgHandler>.Instance.MapPlayerInResult += OnMapPlayerChange;
        Singleton<MsgHandler>.Instance.MapPlayerOutResult += ResetList;
        Singleton<MsgHandler>.Instance.MapPlayerChangeResult += OnMapPlayerChange;

        SetOnClick(Close_Box, BackToPreView);
        RoleInfo.CustodyCell();
        StoreInfo.CustodyCell();
        // The first fill comes after both grids have prepared their cells.
        ResetList();
    }

    void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.MapPlayerInResult -= OnMapPlayerChange;
        Singleton<MsgHandler>.Instance.MapPlayerOutResult -= ResetList;
        Singleton<MsgHandler>.Instance.MapPlayerChangeResult -= OnMapPlayerChange;
    }

    /// <summary>
    /// Adapts the guild-typed events; the argument is ignored and both lists are rebuilt.
    /// </summary>
    void OnMapPlayerChange(GameGuild _guild)
    {
        ResetList();
    }

    /// <summary>
    /// 附近所有玩家，以及其中擺攤的
    /// </summary>
    void ResetList()
    {
        RoleInfo.Display(SceneCity.scene_city.UI_GetNearListByState());
        StoreInfo.Display(SceneCity.scene_city.UI_GetNearListByState(GameGuild.STATE_SHOP));
    }
}
