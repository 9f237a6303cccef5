/*
 * Provides an on-screen debug panel for the city interaction scene. Start subscribes the result
 * handlers to MsgHandler, the OnGUI buttons send requests through CClientSendMessage, and each
 * handler writes a short status string into info for the panel to show. Entering a city takes two
 * steps: OnSandMapPointListResult answers the map point list request and then sends the enter
 * request. Every action except entering a city reads SceneCity.scene_city, so those buttons are
 * drawn only once that object exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestScene : MonoBehaviour
{
    /// <summary>
    /// Holds the last status text set by a result handler. The panel shows it, and each new event
    /// replaces it rather than appending.
    /// </summary>
    private string info = null;

	// Use this for initialization
	void Start () 
    {
        // The handlers answer server results for requests sent by the buttons below, so they must
        // be subscribed before any button is pressed.
        Singleton<MsgHandler>.Instance.SandMapPointListResult += new MsgHandler.OnSandMapPointList(OnSandMapPointListResult);
        Singleton<MsgHandler>.Instance.EnterSceneCityResult += OnEnterSceneCityResult;
        Singleton<MsgHandler>.Instance.ExitSceneCityResult += OnExitSceneCityResult;
        Singleton<MsgHandler>.Instance.MapPlayerInResult += OnMapPlayerInResult;
        Singleton<MsgHandler>.Instance.MapPlayerOutResult += OnMapPlayerOutResult;
        Singleton<MsgHandler>.Instance.CityLineListResult += OnCityLineListResult;
        Singleton<MsgHandler>.Instance.MapPlayerChangeResult += OnMapPlayerChangeResult;
        Singleton<MsgHandler>.Instance.PushMessageNotify += OnPushMessageNotify;
        Singleton<MsgHandler>.Instance.TeamCreateResult += OnTeamCreateResult;
        Singleton<MsgHandler>.Instance.TeamPlayerInResult += OnTeamPlayerInResult;
        Singleton<MsgHandler>.Instance.TeamPlayerOutResult += OnTeamPlayerOutResult;
        Singleton<MsgHandler>.Instance.TeamLeaderChangeResult += OnTeamLeaderChangeResult;
        Singleton<MsgHandler>.Instance.TeamDisbandResult += OnTeamDisbandResult;
	}
	
	void OnDestroy ()
    {
        Singleton<MsgHandler>.Instance.SandMapPointListResult -= new MsgHandler.OnSandMapPointList(OnSandMapPointListResult);
        Singleton<MsgHandler>.Instance.EnterSceneCityResult -= OnEnterSceneCityResult;
        Singleton<MsgHandler>.Instance.ExitSceneCityResult -= OnExitSceneCityResult;
        Singleton<MsgHandler>.Instance.MapPlayerInResult -= OnMapPlayerInResult;
        Singleton<MsgHandler>.Instance.MapPlayerOutResult -= OnMapPlayerOutResult;
        Singleton<MsgHandler>.Instance.CityLineListResult -= OnCityLineListResult;
        Singleton<MsgHandler>.Instance.MapPlayerChangeResult -= OnMapPlayerChangeResult;
        Singleton<MsgHandler>.Instance.PushMessageNotify -= OnPushMessageNotify;
        Singleton<MsgHandler>.Instance.TeamCreateResult -= OnTeamCreateResult;
        Singleton<MsgHandler>.Instance.TeamPlayerInResult -= OnTeamPlayerInResult;
        Singleton<MsgHandler>.Instance.TeamPlayerOutResult -= OnTeamPlayerOutResult;
        Singleton<MsgHandler>.Instance.TeamLeaderChangeResult -= OnTeamLeaderChangeResult;
        Singleton<MsgHandler>.Instance.TeamDisbandResult -= OnTeamDisbandResult;
	}

	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
        // The whole panel is hidden while a battle is running.
        if (GameWorld.GlobalBattle != null)
            return;

        // Pushes the buttons down into the last 200 pixels of the screen; on a 720-pixel-high
        // screen the gap is 520 pixels.
        GUILayout.Space(Screen.height - 200);
        
        // With no city scene yet, only the enter button is offered, because every other action
        // reads SceneCity.scene_city.
        if (SceneCity.scene_city == null)
        {
            if (GUILayout.Button("进入城市"))
            {
                SendSandMapPointList();
            }
        }
        else
        {
            GUILayout.Label("交互场景调试：周围人数(" + SceneCity.scene_city.NearList.Count + ") 队伍人数(" + SceneCity.scene_city.TeamMemberList.Count + ") 信息=" + info);

            GUILayout.BeginHorizontal();
            if (GUILayout.Button("离开城市"))
            {
                SendExitSceneCity();
            }

            if (GUILayout.Button("切换频道"))
            {
                SendCityLineList();
            }

            if (GUILayout.Button("随机移动"))
            {
                SendPlayerMove();
            }
            GUILayout.EndHorizontal();

            GUILayout.BeginHorizontal();
            if (GUILayout.Button("交易区"))
            {
                // Re-enters the current city and line with a different area type, so switching
                // areas keeps the current channel.
                CClientSendMessage.SendEnterCity(SceneCity.scene_city.CityID, SceneCity.scene_city.LineID, SceneMapType.BUSINESS);
            }
            if (GUILayout.Button("PK区"))
            {
                CClientSendMessage.SendEnterCity(SceneCity.scene_city.CityID, SceneCity.scene_city.LineID, SceneMapType.PK);
            }
            if (GUILayout.Button("组队区"))
            {
                CClientSendMessage.SendEnterCity(SceneCity.scene_city.CityID, SceneCity.scene_city.LineID, SceneMapType.TEAM);
            }
            GUILayout.EndHorizontal();


            GUILayout.BeginHorizontal();
            if (GUILayout.Button("邀请组队"))
            {
                SendTeamInvite();
            }

            if (GUILayout.Button("离开队伍"))
            {
                SendTeamExit();
            }

            if (GUILayout.Button("移除队员"))
            {
                SendTeamRemove();
            }

            if (GUILayout.Button("切换队长"))
            {
                SendTeamLeaderChange();
            }
            GUILayout.EndHorizontal();

            GUILayout.BeginHorizontal();
            if (GUILayout.Button("进入战斗"))
            {
                SendEnterBattle();
            }
            GUILayout.EndHorizontal();
        }
    }

    // 发送获取城市地图点列表消息
    void SendSandMapPointList()
    {
        CClientSendMessage.SendSandMapList();
    }

    // 接收到城市地图点列表消息成功回馈
    void OnSandMapPointListResult()
    {
        // The enter request is sent from here so that the city point list is known before
        // SendEnterSceneCity looks it up.
        SendEnterSceneCity();
    }

    // 发送进入城市交互场景消息
    void SendEnterSceneCity()
    {
        List<SandMapPoint> list = SandMapPoint.GetListByType(SandMapPointType.City);
        CClientSendMessage.SendEnterCity(list[0].DataID, 1, SceneMapType.TEAM);
    }

    // 接收到进入城市交互场景消息成功回馈
    void OnEnterSceneCityResult()
    {
        info = "成功进入交互场景";
        return;
    }

    // 发送离开交互场景消息
    void SendExitSceneCity()
    {
        CClientSendMessage.SendExitCity();
    }

    // 接收到交互场景消息成功回馈
    void OnExitSceneCityResult()
    {
        // Leaving the city returns the client to the world state with a fade transition.
        Singleton<StateTransform>.Instance.TransformState(StateManager.StateDefine.STATE_WORLD, StateTransform.TransformType.FadeInOut);
        info = "离开交互场景";
    }

    // 接到其他玩家进入交互场景消息
    void OnMapPlayerInResult(GameGuild guild)
    {
        info = "有玩家进入ID=" + guild.GlobalID;
    }

    // 接到其他玩家离开交互场景消息
    void OnMapPlayerOutResult()
    {
        info = "有玩家离开";
    }

    // 发送获取城市频道列表消息
    void SendCityLineList()
    {
        CClientSendMessage.SendCityLineList(SceneCity.scene_city.CityID);
    }

    // 接收到城市频道列表消息成功回馈
    void OnCityLineListResult()
    {
        info = "获取频道列表";
        // Random.Range with int arguments excludes the upper bound, so with three lines the index
        // is 0, 1 or 2. The chosen line is then entered with SceneMapType.NONE.
        SceneLine line = SceneCity.scene_city.LineList[UnityEngine.Random.Range(0, SceneCity.scene_city.LineList.Count)];
        CClientSendMessage.SendEnterCity(SceneCity.scene_city.CityID, line.id, SceneMapType.NONE);
    }

    // 发送玩家移动消息
    void SendPlayerMove()
    {
        // Both coordinates fall between 0 and 99, because the int upper bound is exclusive.
        int x = UnityEngine.Random.Range(0, 100);
        int y = UnityEngine.Random.Range(0, 100);
        CClientSendMessage.SendMapPlayerMove(new ServerPoint(x, y));
    }

    // 有玩家人物形象变化消息
    void OnMapPlayerChangeResult(GameGuild guild)
    {
        info = "玩家<" + guild.Name + ">信息修改";
    }

    // 发送组队邀请消息
    void SendTeamInvite()
    {
        // 得到第一个没有组队的人
        foreach (GameGuild guild in SceneCity.scene_city.NearList.Values)
        {
            // Invites the first nearby guild for which FindGuildByTeam returns null and stops
            // after that one invite. If none qualifies, a message reports the nearby count
            // instead.
            if (SceneCity.scene_city.FindGuildByTeam(guild.GlobalID) == null)
            {
                CClientSendMessage.SendTeamInvite(guild);
                return;
            }
        }
        Singleton<MessageManager>.Instance.ShowInfo("周围中没有可组队的人 总人数=" + SceneCity.scene_city.NearList.Count);
    }

    // 收到服务器发来的二次确认
    void OnPushMessageNotify(PushMessage msg)
    {
        // Answers every confirmation at once with option 0. The status line shows the first option
        // text, so each message needs at least one option.
        CClientSendMessage.SendPushMessageResponse(msg.MessageId, 0);
        info = "收到二次确认 内容:" + msg.Content + " 选择:" + msg.OptionList[0];
    }

    // 队伍生成
    void OnTeamCreateResult()
    {
        info = "队伍生成";
    }

    // 发送离开队伍消息
    void SendTeamExit()
    {
        CClientSendMessage.SendTeamExit();
    }

    // 队伍移除队员
    void SendTeamRemove()
    {
        foreach (GameGuild guild in SceneCity.scene_city.TeamMemberList.Values)
        {
            // Picks the first member who is not the leader. If the leader is the only member, a
            // message is shown instead.
            if (guild.GlobalID != SceneCity.scene_city.TeamLeaderID)
            {
                CClientSendMessage.SendTeamReamove(guild);
                return;
            }
        }
        Singleton<MessageManager>.Instance.ShowInfo("队伍中没有可移除的人 总人数=" + SceneCity.scene_city.TeamMemberList.Count);
    }

    // 队长切换
    void SendTeamLeaderChange()
    {
        foreach (GameGuild guild in SceneCity.scene_city.TeamMemberList.Values)
        {
            // Hands leadership to the first non-leader member, chosen the same way as in
            // SendTeamRemove.
            if (guild.GlobalID != SceneCity.scene_city.TeamLeaderID)
            {
                CClientSendMessage.SendTeamChangeLeader(guild);
                return;
            }
        }
        Singleton<MessageManager>.Instance.ShowInfo("队伍中没有可切换队长的人 总人数=" + SceneCity.scene_city.TeamMemberList.Count);
    }

    // 队伍中有玩家加入
    void OnTeamPlayerInResult()
    {
        info = "队员加入";
    }

    // 队伍中有玩家离开
    void OnTeamPlayerOutResult()
    {
        info = "队员离开";
    }

    // 队长变化
    void OnTeamLeaderChangeResult()
    {
        info = "队长改变";
    }

    void SendEnterBattle()
    {
        CClientSendMessage.SendEnterRoom(5);
    }

    // 队伍解散
    void OnTeamDisbandResult(TeamDisbandType type)
    {
        // Any disband type other than Disband is shown as being kicked.
        info = "队伍解散-" + ((type == TeamDisbandType.Disband) ? "正常解散" : "被踢");
    }
}
