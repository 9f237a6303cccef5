/*
 * Battle state. On start it shows the loading view, listens for view switches and begins loading
 * battle assets. DoLoad, reached through StateManager once loading completes, starts the battle,
 * and each frame hook forwards to the global battle. Reaching the home view closes the battle.
 */
using System.Collections;

/// <summary>
/// 战斗：显示载入画面并载入战斗素材，伺服器开始战斗后（NotifyLoadOver）开战，结算后回到首页时离开，离开时清掉战斗
/// </summary>
public class StateBattle : BaseState
{
    public override bool DoStart(StateManager.StateDefine preType)
    {
        Singleton<UIManager>.Instance.SwitcView(eUIView.Loading);
        Singleton<UIManager>.Instance.onSwitchViewFinishEvent += OnSwitchView;
        GameWorld.GlobalBattleManager.LoadBattleAsset(null);
        return true;
    }

    // 结算画面回到首页时离开战斗
    private void OnSwitchView(UIHandler iHandler, bool iIsSwitch)
    {
        if (iHandler.view == Singleton<UIManager>.Instance.HOME_VIEW)
            GameWorld.GlobalBattleManager.CloseBattle();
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
        // StateManager keeps this one instance and subscribes it again on every start, so a
        // handler left here would run twice on the next visit.
        Singleton<UIManager>.Instance.onSwitchViewFinishEvent -= OnSwitchView;
        // 角色物件在本帧结束时才删除，之前仍会Update：先删角色，下一帧再清掉战斗
        GameWorld.GlobalBattleManager.ClearData();
        ScriptThread.Start(DestroyBattle());
        return base.DoExit(nextType);
    }

    private static IEnumerator DestroyBattle()
    {
        yield return null;
        GameWorld.DestroyBattle();
    }
}
