/// <summary>
/// 战斗：显示载入画面并载入战斗素材，伺服器开始战斗后（NotifyLoadOver）开战，离开时清掉战斗
/// </summary>
public class StateBattle : BaseState
{
    public override bool DoStart(StateManager.StateDefine preType)
    {
        Singleton<UIManager>.Instance.SwitcView(eUIView.Loading);
        GameWorld.GlobalBattleManager.LoadBattleAsset(null);
        return true;
    }

    public override void DoLoad()
    {
        GameWorld.GlobalBattleManager.StartBattle();
    }

    public override void DoFixedUpdate()
    {
        GameWorld.GlobalBattle.DoFixedUpdate();
    }

    public override void DoUpdate()
    {
        GameWorld.GlobalBattle.DoUpdate();
    }

    public override void DoLateUpdate()
    {
        GameWorld.GlobalBattle.DoLateUpdate();
    }

    public override bool DoExit(StateManager.StateDefine nextType)
    {
        GameWorld.DestroyBattle();
        return base.DoExit(nextType);
    }
}
