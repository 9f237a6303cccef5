/// <summary>
/// Lifecycle hooks for one game state: DoExit receives the next state and DoStart the previous one,
/// with loading, table, per-frame and GUI hooks in between.
/// </summary>
public interface IState
{
    bool DoExit(StateManager.StateDefine nextType);     // 将要离开状态
    void DoLevelWasLoaded(int level);
    void DoLoad();                                      // 异步加载完成
    void DoUpdateLoad();                           // load过程中持续更新
    bool DoStart(StateManager.StateDefine preType);     // 进入状态
    void DoFixedUpdate();
    void DoUpdate();
    void DoLateUpdate();
    void DoGUI();
    void LoadTable();
    void UnLoadTable();
};
