/*
 * Keeps one instance per game state, all created in the constructor, and forwards each lifecycle
 * hook to the current one. ChangeState exits the current state and unloads its tables, then
 * switches, loads the new state's tables and starts it with the previous type. Before the first
 * change, the type is STATE_NONE and every hook does nothing.
 */
using System.Collections.Generic;

/// <summary>
/// 游戏状态：保存每个状态，切换时先离开旧状态再进入新状态，每帧交给当前状态
/// </summary>
public class StateManager : Singleton<StateManager>
{
    public enum StateDefine
    {
        STATE_NONE = -1,
        STATE_LOGO,     // 开头Logo
        STATE_LOGIN,    // 登入
        STATE_GUIDE,    // 新手：创建英雄
        STATE_WORLD,    // 公会与世界地图
        STATE_SCENE,    // 城市交互场景
        STATE_BATTLE,   // 战斗
    }

    private Dictionary<StateDefine, IState> mStates = new Dictionary<StateDefine, IState>();
    private IState mCurState;
    private StateDefine mCurType = StateDefine.STATE_NONE;

    public StateManager()
    {
        mStates[StateDefine.STATE_LOGO] = new StateLogo();
        mStates[StateDefine.STATE_LOGIN] = new StateLogin();
        mStates[StateDefine.STATE_GUIDE] = new StateGuide();
        mStates[StateDefine.STATE_WORLD] = new StateWorld();
        mStates[StateDefine.STATE_SCENE] = new StateScene();
        mStates[StateDefine.STATE_BATTLE] = new StateBattle();
    }

    public StateDefine GetStateType()
    {
        return mCurType;
    }

    public bool ChangeState(StateDefine iNext)
    {
        IState _next;
        // Unregistered types such as STATE_NONE are refused before the current state is touched.
        if (!mStates.TryGetValue(iNext, out _next))
            return false;

        if (mCurState != null)
        {
            // A state can veto leaving by returning false, and then nothing changes.
            if (!mCurState.DoExit(iNext))
                return false;
            mCurState.UnLoadTable();
        }

        // The current state and type switch before LoadTable and DoStart run. If DoStart returns
        // false, the switch still stands.
        StateDefine _pre = mCurType;
        mCurState = _next;
        mCurType = iNext;
        _next.LoadTable();
        return _next.DoStart(_pre);
    }

    public void DoLoad()
    {
        if (mCurState != null)
            mCurState.DoLoad();
    }

    public void DoUpdateLoad()
    {
        if (mCurState != null)
            mCurState.DoUpdateLoad();
    }

    public void DoLevelWasLoaded(int iLevel)
    {
        if (mCurState != null)
            mCurState.DoLevelWasLoaded(iLevel);
    }

    public void DoFixedUpdate()
    {
        if (mCurState != null)
            mCurState.DoFixedUpdate();
    }

    public void DoUpdate()
    {
        if (mCurState != null)
            mCurState.DoUpdate();
    }

    public void DoLateUpdate()
    {
        if (mCurState != null)
            mCurState.DoLateUpdate();
    }
}
