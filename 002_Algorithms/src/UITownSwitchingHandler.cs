/*
 * Lets the player pick a city line from either the recommended group or all other lines. Start
 * binds the two group toggles, prepares the grid, subscribes to the line-list reply and requests
 * the list for the current city. The reply fills nowChannelList for the active group and ticks
 * that group's toggle. Activating a toggle switches the group and redisplays the grid from the
 * scene's stored lines.
 */
using System.Collections.Generic;
using UnityEngine;

public class UITownSwitchingHandler : UIHandler
{
    public UIToggle ServerGroup_Recommend;
    public UIToggle ServerGroup_Other;

    /// <summary>
    /// The other group is made up of lines tagged None.
    /// </summary>
    LineTag nowChannel = LineTag.Recommend;
    List<SceneLine> nowChannelList = new List<SceneLine>();

    public UITownSwitching_Channel Channel = new UITownSwitching_Channel();

    void Start()
    {
        SetBtnAction();
        SetGrid();
        Singleton<MsgHandler>.Instance.CityLineListResult += OnCityLineListResult;
        CClientSendMessage.SendCityLineList(SceneCity.scene_city.CityID);
    }

    void OnDestroy()
    {
        // Unsubscribing stops the message handler from calling into this destroyed object.
        Singleton<MsgHandler>.Instance.CityLineListResult -= OnCityLineListResult;
    }

    void OnCityLineListResult()
    {
        if (nowChannel == LineTag.Recommend)
        {
            // A fresh List copy, so the grid is not given the scene's own collection.
            nowChannelList = new List<SceneLine>(SceneCity.scene_city.UI_GetSceneLineByTag(LineTag.Recommend));
            ServerGroup_Recommend.value = true;
        }
        else
        {
            nowChannelList = new List<SceneLine>(SceneCity.scene_city.UI_GetSceneLineByTag(LineTag.None));
            ServerGroup_Other.value = true;
        }
    }

    public void SetBtnAction()
    {
        SetOnActive(ServerGroup_Recommend, () =>
            {
                nowChannel = LineTag.Recommend;
                ResetChannelList();
            });
        SetOnActive(ServerGroup_Other, () =>
            {
                nowChannel = LineTag.None;
                ResetChannelList();
            });
    }

    public void SetGrid()
    {
        Channel.CustodyCell();
    }

    void ResetChannelList()
    {
        OnCityLineListResult();
        Channel.Display(nowChannelList);
    }
}
