/// <summary>
/// 公会与世界地图：连线版首页是公会，单机版首页是关卡；进入城市后切到城市交互场景
/// </summary>
public class StateWorld : BaseState
{
    public override bool DoStart(StateManager.StateDefine preType)
    {
        // Local mode uses the standalone raid view as home, and the guild view otherwise.
        // StateBattle watches for the home view to close a battle.
        Singleton<UIManager>.Instance.HOME_VIEW = SettingManager.Local ? eUIView.Raid_StandAlone : eUIView.Guild;

        UIGuildController _controller = CreateController<UIGuildController>();
        _controller.handlerGuild3D = AcquireSceneObj<UIGuild3DHandler>(eSceneObj.Guild3D);
        _controller.handlerWorldMap3D = AcquireSceneObj<UIWorldMapHandler>(eSceneObj.WorldMap3D);

        // Subscribed here and removed in DoExit, so enter-city results go to EnterSceneCity only
        // while this state is active.
        Singleton<MsgHandler>.Instance.EnterSceneCityResult += EnterSceneCity;
        return true;
    }

    public override bool DoExit(StateManager.StateDefine nextType)
    {
        Singleton<MsgHandler>.Instance.EnterSceneCityResult -= EnterSceneCity;
        return base.DoExit(nextType);
    }
}
