using UnityEngine;
using Xunit;
using static Sandbox;
using Object = UnityEngine.Object;

// The start as the player runs it: Main booted on the engine stand-in, clicks and typing on the screens.
public partial class StartTests : IDisposable
{
    readonly string mDir = Path.Combine(Path.GetTempPath(), "StartTests-" + Guid.NewGuid().ToString("N"));
    internal readonly List<string> mErrors = new List<string>();    // errors and exceptions logged since the boot
    GameServer.Server mServer;
    string mData;    // the data folder when not mDir's own

    [Fact]
    public void StartShowsLogoThenLoginScreen()
    {
        if (Sandbox.Enter(this)) return;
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
        if (Sandbox.Enter(this)) return;
        LoginLocal();
        Assert.True(Singleton<SaveLoad>.Instance.IsHasRecord());
    }

    // Boots local with no save and creates the hero, as a new player does.
    internal void LoginLocal()
    {
        Boot(true);
        UILoginHandler login = WaitFor<UILoginHandler>();
        Assert.False(Singleton<SaveLoad>.Instance.IsHasRecord());

        Click(login.btnPushAnyKey);
        CreateHeroAndReachWorld();
    }

    // The new-hero screen, which a raid that brings heroes into the guild opens (Raid.IsNewAIGain): its stage shows the
    // new hero, and once shown a key goes home.
    [Fact]
    public void NewHeroScreenShowsTheNewHeroAndAKeyGoesHome()
    {
        if (Sandbox.Enter(this)) return;
        LoginLocal();
        Singleton<ServerGuildManager>.Instance.AddNewHeroToGuild(Singleton<ServerHeroManager>.Instance.CreateHero(1002));
        Singleton<UIManager>.Instance.SwitcView(eUIView.GetNewHero_StandAlone);
        UIBattleNewHeroHandler screen = Touch<UIBattleNewHeroHandler>(eUIView.None);
        RunUntil(() => screen.btnBg.enabled);
        Assert.Equal("游侠", screen.handleHeroInfo[0].labName.text);
        EngineHost.PressKey(KeyCode.Space);
        RunUntil(() => Object.FindObjectOfType<UIRaidMainStandAloneHandler>() != null);
        Assert.Empty(mErrors);
    }

    [Fact]
    public void OnlineLoginCreatesGuildAndHeroAndReachesTown()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline();
        Assert.Empty(mErrors);    // the AI data is loaded once, at the start
    }

    // The guild's naming closed, then the main menu: the press-any-key screen takes a touch again.
    [Fact]
    public void LoginScreenTakesATouchAgainAfterTheGuildsNamingIsClosed()
    {
        if (Sandbox.Enter(this)) return;
        UILoginHandler login = SignIn(StartServer(), "closer");
        Click(login.handleCreatGuild.btnClose);
        Click(login.handleMainMenu.btnClose);
        Assert.True(login.btnPushAnyKey.enabled);
    }

    // A second start of the player on the same data folder (a fresh load of the game, as a new process), online: the login
    // screen offers the account that the first start saved in its PlayerPrefs, and its OK logs straight into the world.
    [Fact]
    public void SecondStartOnTheSameDataLogsStraightIn()
    {
        int port = FreePort();
        using (GameServer.Server server = new GameServer.Server(port))
        {
            server.Start();
            AppContext.SetData(RESTART, Path.Combine(mDir, "data") + "|" + port);
            Sandbox.Enter(this, nameof(FirstStart));
            Sandbox.Enter(this, nameof(SecondStart));
        }
        Directory.Delete(mDir, true);
    }

    const string RESTART = "StartTests.restart";

    public void FirstStart()
    {
        LoginOnline(Restarted(), "keeper");
    }

    public void SecondStart()
    {
        Boot(false, Restarted());
        UILoginHandler login = WaitFor<UILoginHandler>();
        Click(login.btnPushAnyKey);
        Click(login.handleMainMenu.btnLoginMenu);
        Assert.Equal("keeper", login.handleInputAccount.inputAccount.value);
        Click(login.handleInputAccount.btnOK);
        RunUntil(() => State == StateManager.StateDefine.STATE_WORLD && !StateTransform.IsTransform);
        Assert.Equal("keepers", GameWorld.MyGuild.Name);
    }

    // Each start of a restart uses the shared data folder; the server's port.
    int Restarted()
    {
        string[] restart = ((string)AppContext.GetData(RESTART)).Split('|');
        mData = restart[0];
        return int.Parse(restart[1]);
    }

    [Fact]
    public void NewGuildStartsWithTheHeroChosenWithTheArrowKey()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline(2);    // the third, the last place
        Assert.Equal(HeroCreateData.GetHeroCreateList()[2].HeroId, GameWorld.MyGuild.GetAllHeroList()[0].TableID);
        Assert.Empty(mErrors);
    }

    void EnterWorldOnline(int iHero = 0)
    {
        LoginOnline(StartServer(), "tester", iHero);
    }

    // Starts the GameServer stand-in on a free port and gives the port.
    int StartServer()
    {
        int port = Sandbox.FreePort();
        mServer = new GameServer.Server(port);
        mServer.Start();
        return port;
    }

    // Boots online, makes the account, its guild and its hero through the login screens and enters the world.
    internal void LoginOnline(int iPort, string iAccount = "tester", int iHero = 0)
    {
        UILoginHandler login = SignIn(iPort, iAccount);
        Assert.False(Singleton<UserInfo>.Instance.isHasGuild);

        login.handleCreatGuild.intputGuildName.value = iAccount + "s";
        Click(login.handleCreatGuild.btnOK);
        CreateHeroAndReachWorld(iHero);
    }

    // Boots online and signs the account in through the login screens, up to the platform's answer.
    UILoginHandler SignIn(int iPort, string iAccount)
    {
        Boot(false, iPort);
        UILoginHandler login = WaitFor<UILoginHandler>();
        bool platformLogin = false;
        Singleton<MsgHandler>.Instance.PlatformLoginResult += () => platformLogin = true;

        Click(login.btnPushAnyKey);
        Click(login.handleMainMenu.btnLoginMenu);
        login.handleInputAccount.inputAccount.value = iAccount;
        login.handleInputAccount.inputPassword.value = "secret";
        Click(login.handleInputAccount.btnOK);
        RunUntil(() => platformLogin);
        return login;
    }

    // Creates the first hero, or, pressing the up arrow, the iHero-th after it.
    void CreateHeroAndReachWorld(int iHero = 0)
    {
        UICreateHeroHandler create = WaitFor<UICreateHeroHandler>();
        Assert.Equal(StateManager.StateDefine.STATE_GUIDE, State);
        RunUntil(() => create.hHeroInfo.CacheHero != null);
        for (int i = 0; i < iHero; i++)
        {
            EngineHost.PressKey(KeyCode.UpArrow);
            EngineHost.Frame();
        }
        Assert.Equal(HeroCreateData.GetHeroCreateList()[iHero].HeroId, create.hHeroInfo.CacheHero.HeroId);
        Assert.True(create.btnList[iHero].GetComponent<UIToggle>().value);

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
        EngineHost.ResourcesPath = Sandbox.CopyResources(mDir, local, port);
        EngineHost.PersistentDataPath = Directory.CreateDirectory(mData ?? Path.Combine(mDir, "data")).FullName;
        Application.RegisterLogCallback((iText, iStack, iType) =>
        {
            if (iType == LogType.Error || iType == LogType.Exception)
                mErrors.Add(iType + ": " + iText);
        });
        Object.Instantiate(Resources.Load("Main"));
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
    }

    public void Dispose()
    {
        if (!Sandbox.Inside)
            return;
        EngineHost.Quit();
        mServer?.Dispose();
        try { Directory.Delete(mDir, true); } catch (IOException) { }
    }

    internal static T WaitFor<T>() where T : Object
    {
        RunUntil(() => Object.FindObjectOfType<T>() != null && !StateTransform.IsTransform);
        return Object.FindObjectOfType<T>();
    }

    // Frames at about the player's pace, so that replies from the network arrive.
    internal static void RunUntil(Func<bool> iDone, int iSeconds = 30)
    {
        DateTime end = DateTime.Now.AddSeconds(iSeconds);
        while (!iDone())
        {
            Assert.True(DateTime.Now < end, "timed out");
            EngineHost.Frame();
            Thread.Sleep(2);
        }
    }
}
