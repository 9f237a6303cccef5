/// <summary>
/// 新手：创建英雄（单机版用单机的场景物件）
/// </summary>
public class StateGuide : BaseState
{
    public override bool DoStart(StateManager.StateDefine preType)
    {
        UIGuideController _controller = CreateController<UIGuideController>();
        // Local mode uses the standalone hero-creation scene object instead of Guide3D.
        _controller.handlerGuide3D = AcquireSceneObj<UIGuide3DHandler>(SettingManager.Local ? eSceneObj.CreateHero_StandAlone : eSceneObj.Guide3D);
        return true;
    }
}
