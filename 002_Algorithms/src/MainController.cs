/*
 * Static entry points that Main calls at startup and on each Unity callback, which hand frame work
 * to StateManager. Start runs the setup steps in order, then switches to the logo state and
 * returns the result of that switch.
 */
using UnityEngine;

/// <summary>
/// 程序主控：Main 把启动与每一帧交给这里
/// </summary>
public static class MainController
{
    public static bool Start()
    {
        Singleton<SettingManager>.Instance.Init();
        Singleton<AssetManager>.Instance.Init();
        Singleton<GameWorld>.Instance.Init();
        // The UI root is created after the managers are set up and before the first state starts.
        CreateUIRoot();

        Singleton<DataManager>.Instance.SaveAndIncreaseStartCountData();
        DeviceInfoCatch.PostDeviceInfoToServer();

        // The message handler is registered before the first state change, so replies that come in
        // while the logo state runs can be handled.
        CNetManager.RegisterHandler(new CClientHandleMessage());
        return Singleton<StateManager>.Instance.ChangeState(StateManager.StateDefine.STATE_LOGO);
    }

    private static void CreateUIRoot()
    {
        GameWorld.uiRoot = new GameObject("UI Root");
        GameWorld.uiRoot.AddComponent<UIRoot>();
        // DontDestroyOnLoad keeps the UI root alive across scene loads.
        Object.DontDestroyOnLoad(GameWorld.uiRoot);
    }

    public static void FixedUpdate()
    {
        Singleton<StateManager>.Instance.DoFixedUpdate();
    }

    public static void Update()
    {
        // Network messages are handled before the state update, so a state sees replies that
        // arrived this frame.
        CNetManager.Update();
        Singleton<StateTransform>.Instance.Update();
        Singleton<StateManager>.Instance.DoUpdate();
    }

    public static void LateUpdate()
    {
        Singleton<StateManager>.Instance.DoLateUpdate();
    }

    public static void OnDestroy()
    {
        GameWorld.gRunning = false;
    }

    public static void OnLevelWasLoaded(int level)
    {
        Singleton<StateManager>.Instance.DoLevelWasLoaded(level);
    }

    public static void OnApplicationQuit()
    {
        GameWorld.gRunning = false;
        // Quitting clears the running flag like OnDestroy and also closes the network.
        CNetManager.Close();
    }
}
