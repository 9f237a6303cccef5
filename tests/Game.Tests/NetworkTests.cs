/*
 * Covers the client's connection layer and provides the helpers LocalServerTests relies on.
 * BootLocal starts the client on a private copy of the resources, and RunUntil advances engine
 * frames until a condition holds. The tests check three things: a local login that writes a save
 * and reads it back, an error result that shows a message and fires no event, and a TCP frame that
 * arrives in two reads being delivered only once it is whole.
 */
using System.Net;
using System.Net.Sockets;
using Proto_JavaNet;
using UnityEngine;
using Xunit;

public class NetworkTests
{
    // Starts the client as the player does, with a copy of Resources whose setup.xml says local="true"
    // and an empty persistentDataPath.
    internal static void BootLocal()
    {
        // A new GUID directory per boot means no two boots share a save folder, so each one starts
        // without a record.
        string work = Path.Combine(Path.GetTempPath(), "net-tests-" + Guid.NewGuid().ToString("N"));
        EngineHost.ResourcesPath = Sandbox.CopyResources(work, true);
        EngineHost.PersistentDataPath = Path.Combine(work, "save");
        // Instantiating the Main prefab starts the client; the boot is finished only once the
        // login screen is up and no transition is running.
        UnityEngine.Object.Instantiate(Resources.Load("Main"));
        Assert.True(RunUntil(() => UnityEngine.Object.FindObjectOfType<UILoginHandler>() != null && !StateTransform.IsTransform));
    }

    /// <summary>
    /// done is checked before each frame, so at most maxFrames frames run. If it already holds, no
    /// frame runs and the result is true. If it never holds, 1800 frames run by default and the
    /// final check returns false.
    /// </summary>
    internal static bool RunUntil(Func<bool> done, int maxFrames = 1800)
    {
        for (int i = 0; i < maxFrames && !done(); i++)
            EngineHost.Frame();
        return done();
    }

    [Fact]
    public void LocalLoginCreatesSavedGameAndLogsBackIntoIt()
    {
        if (Sandbox.Enter(this)) return;
        BootLocal();
        // The save directory is empty, so there is no record yet.
        Assert.False(Singleton<SaveLoad>.Instance.IsHasRecord());
        // No record: pushing any key leads to hero creation, which logs in when the hero is made.
        UnityEngine.Object.FindObjectOfType<UILoginHandler>().btnPushAnyKey.SendMessage("OnClick");
        Assert.True(RunUntil(() => UnityEngine.Object.FindObjectOfType<UICreateHeroHandler>() != null && !StateTransform.IsTransform));
        int heroId = HeroCreateData.GetHeroCreateList()[0].HeroId;
        int logins = 0;
        // The delegate is kept in a variable so the same instance can be removed in the finally
        // block.
        MsgHandler.OnGameLoginResult onLogin = () => logins++;
        Singleton<MsgHandler>.Instance.GameLoginResult += onLogin;
        try
        {
            CClientSendMessage.SendCreateRole((uint)heroId);
            Assert.True(RunUntil(() => logins == 1 && Singleton<StateManager>.Instance.GetStateType() == StateManager.StateDefine.STATE_WORLD));
            Assert.True(Singleton<SaveLoad>.Instance.IsHasRecord());
            GameGuild created = GameWorld.MyGuild;
            Assert.Equal(heroId, created.GetAllHeroList().Single().TableID);

            // Back: the guild in memory is gone; logging in again reads it from the save.
            Singleton<GameWorld>.Instance.CreateMyGuild();
            MsgHandler.doLoginGameServer();
            Assert.True(RunUntil(() => logins == 2 && !StateTransform.IsTransform));
            // A different object carrying the same GlobalID, money and hero shows the guild was
            // loaded from the save, not kept in memory.
            Assert.NotSame(created, GameWorld.MyGuild);
            Assert.Equal(created.GlobalID, GameWorld.MyGuild.GlobalID);
            Assert.Equal(created.Money1, GameWorld.MyGuild.Money1);
            Assert.Equal(heroId, GameWorld.MyGuild.GetAllHeroList().Single().TableID);
        }
        finally
        {
            Singleton<MsgHandler>.Instance.GameLoginResult -= onLogin;
        }
    }

    [Fact]
    public void CommonResultWithErrorIsShownAndRaisesNoResult()
    {
        if (Sandbox.Enter(this)) return;
        BootLocal();
        Singleton<GameWorld>.Instance.CreateMyGuild();
        int equipped = 0;
        MsgHandler.OnItemEquipResult onEquip = () => equipped++;
        Singleton<MsgHandler>.Instance.ItemEquipResult += onEquip;
        try
        {
            // The local server answers an item the guild does not hold with an error result.
            GameHero hero = GameActor.CreateGameActor(ACTOR_TYPE.TYPE_PLAYER) as GameHero;
            // A freshly created item that the guild does not hold makes the local server answer
            // with an error.
            CClientSendMessage.SendItemEquip(ActorItem.CreateItem(), hero);
            // The search covers inactive children too (the true argument) and gives up after 120
            // frames.
            Assert.True(RunUntil(() => EngineHost.RootObjects
                .SelectMany(go => go.GetComponentsInChildren<UILabel>(true))
                .Any(label => label.text != null && label.text.Contains("找不到该物品")), 120));
            Assert.Equal(0, equipped);
        }
        finally
        {
            Singleton<MsgHandler>.Instance.ItemEquipResult -= onEquip;
        }
    }

    [Fact]
    public void FrameSplitAcrossTwoReadsArrivesWhole()
    {
        if (Sandbox.Enter(this)) return;
        // Port 0 lets the operating system choose a free port, which is then read back from the
        // endpoint.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // Registering the handler lets decoded frames reach MsgHandler's events.
        CNetManager.RegisterHandler(new CClientHandleMessage());
        List<PushMessage> received = new List<PushMessage>();
        MsgHandler.OnPushMessageNotify onPush = msg => received.Add(msg);
        Singleton<MsgHandler>.Instance.PushMessageNotify += onPush;
        TcpClient server = null;
        try
        {
            Assert.True(CNetManager.Connect("127.0.0.1", port));
            server = listener.AcceptTcpClient();
            S2CMessageBox box = new S2CMessageBox();
            box.id = 7;
            // The long content gives the frame a body large enough that half of it is an
            // incomplete message.
            box.content = new string('x', 300);
            box.options.Add("ok");
            MemoryStream frame = new MemoryStream();
            CNetFrame.Write(frame, (int)CmdCode.GAME_PUSH_MEASSAGE_BOX, box);
            byte[] bytes = frame.ToArray();
            NetworkStream stream = server.GetStream();

            // Only the first half is sent; after the pause, Update must not deliver anything from
            // a partial frame.
            stream.Write(bytes, 0, bytes.Length / 2);
            stream.Flush();
            Thread.Sleep(200);
            CNetManager.Update();
            Assert.Empty(received);

            // The remainder is written as length minus half, which also covers odd lengths: 301
            // bytes go as 150 then 151.
            stream.Write(bytes, bytes.Length / 2, bytes.Length - bytes.Length / 2);
            stream.Flush();
            // Polls up to 100 times at 20 ms each, roughly two seconds, for the reassembled
            // message.
            for (int i = 0; i < 100 && received.Count == 0; i++)
            {
                Thread.Sleep(20);
                CNetManager.Update();
            }
            PushMessage pushed = Assert.Single(received);
            Assert.Equal(7, pushed.MessageId);
            Assert.Equal(box.content, pushed.Content);
            Assert.Equal("ok", pushed.OptionList.Single());
        }
        finally
        {
            // The handler is removed and both ends are closed even when an assertion fails, so
            // later tests see no stale subscription or open socket.
            Singleton<MsgHandler>.Instance.PushMessageNotify -= onPush;
            CNetManager.Close();
            server?.Close();
            listener.Stop();
        }
    }
}
