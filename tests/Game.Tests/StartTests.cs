using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The start as the player runs it: Main booted on the engine stand-in, clicks and typing on the screens.
public class StartTests : IDisposable
{
    static bool sTablesLoaded;
    readonly string mDir = Path.Combine(Path.GetTempPath(), "StartTests-" + Guid.NewGuid().ToString("N"));

    [Fact]
    public void StartShowsLogoThenLoginScreen()
    {
        Boot(false);
        RunUntil(() => Object.FindObjectOfType<UILogoHandler>() != null);
        Assert.Equal(StateManager.StateDefine.STATE_LOGO, State);

        UILoginHandler login = WaitFor<UILoginHandler>();
        Assert.Equal(StateManager.StateDefine.STATE_LOGIN, State);
        Assert.True(login.gameObject.activeInHierarchy);
    }

    [Fact]
    public void LocalLoginCreatesHeroAndReachesTown()
    {
        Boot(true);
        UILoginHandler login = WaitFor<UILoginHandler>();
        Assert.False(Singleton<SaveLoad>.Instance.IsHasRecord());

        Click(login.btnPushAnyKey);
        CreateHeroAndReachWorld();
        Assert.True(Singleton<SaveLoad>.Instance.IsHasRecord());
    }

    [Fact]
    public void OnlineLoginCreatesGuildAndHeroAndReachesTown()
    {
        int port = FreePort();
        using (GameServer.Server server = new GameServer.Server(port))
        {
            server.Start();
            Boot(false, port);
            UILoginHandler login = WaitFor<UILoginHandler>();
            bool platformLogin = false;
            Singleton<MsgHandler>.Instance.PlatformLoginResult += () => platformLogin = true;

            Click(login.btnPushAnyKey);
            Click(login.handleMainMenu.btnLoginMenu);
            login.handleInputAccount.inputAccount.value = "tester";
            login.handleInputAccount.inputPassword.value = "secret";
            Click(login.handleInputAccount.btnOK);
            RunUntil(() => platformLogin);
            Assert.False(Singleton<UserInfo>.Instance.isHasGuild);

            login.handleCreatGuild.intputGuildName.value = "Testers";
            Click(login.handleCreatGuild.btnOK);
            CreateHeroAndReachWorld();
        }
    }

    void CreateHeroAndReachWorld()
    {
        UICreateHeroHandler create = WaitFor<UICreateHeroHandler>();
        Assert.Equal(StateManager.StateDefine.STATE_GUIDE, State);
        RunUntil(() => create.hHeroInfo.CacheHero != null);

        Click(create.hHeroInfo.btnOK);
        RunUntil(() => State == StateManager.StateDefine.STATE_WORLD && !StateTransform.IsTransform);
        Assert.NotNull(Object.FindObjectOfType<UIGuildController>());
        Assert.Single(GameWorld.MyGuild.GetAllHeroList());
    }

    static StateManager.StateDefine State
    {
        get { return Singleton<StateManager>.Instance.GetStateType(); }
    }

    void Boot(bool local, int port = 0)
    {
        EngineHost.Reset();
        ResetSingletons();
        GameWorld.IsInitTableData = sTablesLoaded;

        string resources = Path.Combine(mDir, "Resources");
        CopyDir(Path.Combine(RepoRoot(), "002_Algorithms", "Resources"), resources);
        string setup = Path.Combine(resources, "setup.xml");
        string xml = Regex.Replace(File.ReadAllText(setup), "local=\"\\w+\"", "local=\"" + (local ? "true" : "false") + "\"");
        if (port > 0)
            xml = Regex.Replace(xml, "port=\"\\d+\"", "port=\"" + port + "\"");
        File.WriteAllText(setup, xml);
        EngineHost.ResourcesPath = resources;
        EngineHost.PersistentDataPath = Directory.CreateDirectory(Path.Combine(mDir, "data")).FullName;

        Object.Instantiate(Resources.Load("Main"));
    }

    public void Dispose()
    {
        EngineHost.Quit();
        sTablesLoaded |= GameWorld.IsInitTableData;
        try { Directory.Delete(mDir, true); } catch (IOException) { }
    }

    // Every Singleton<T> of the game starts anew, as in a new process.
    static void ResetSingletons()
    {
        foreach (Type t in typeof(MainController).Assembly.GetTypes())
        {
            if (!t.IsClass || t.IsAbstract || t.ContainsGenericParameters || t.GetConstructor(Type.EmptyTypes) == null)
                continue;
            Type singleton = typeof(Singleton<>).MakeGenericType(t);
            foreach (FieldInfo f in singleton.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                f.SetValue(null, null);
        }
    }

    static void Click(Component iButton)
    {
        iButton.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        EngineHost.Frame();
    }

    static T WaitFor<T>() where T : Object
    {
        RunUntil(() => Object.FindObjectOfType<T>() != null && !StateTransform.IsTransform);
        return Object.FindObjectOfType<T>();
    }

    // Frames at about the player's pace, so that replies from the network arrive.
    static void RunUntil(Func<bool> iDone)
    {
        DateTime end = DateTime.Now.AddSeconds(30);
        while (!iDone())
        {
            Assert.True(DateTime.Now < end, "timed out");
            EngineHost.Frame();
            Thread.Sleep(2);
        }
    }

    static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    static string RepoRoot()
    {
        string dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "002_Algorithms")))
            dir = Path.GetDirectoryName(dir);
        return dir;
    }

    static void CopyDir(string iFrom, string iTo)
    {
        foreach (string file in Directory.GetFiles(iFrom, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(iTo, Path.GetRelativePath(iFrom, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target, true);
        }
    }
}
