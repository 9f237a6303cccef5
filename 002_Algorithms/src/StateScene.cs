/// <summary>
/// 城市交互场景：首页是城市，离开时清掉城市资料
/// </summary>
public class StateScene : BaseState
{
    public override bool DoStart(StateManager.StateDefine preType)
    {
        // Town becomes the home view before it is shown.
        Singleton<UIManager>.Instance.HOME_VIEW = eUIView.Town;
        Singleton<UIManager>.Instance.SwitcView(eUIView.Town);
        return true;
    }

    public override bool DoExit(StateManager.StateDefine nextType)
    {
        // City data is cleared only when moving to a different state and only if a city exists.
        if (nextType != StateManager.StateDefine.STATE_SCENE && SceneCity.scene_city != null)
            SceneCity.ClearSceneCity();
        return base.DoExit(nextType);
    }
}
