/*
 * Runs the client's real networking code against a GameServer.Server on a free loopback port. The
 * constructor starts the server, copies the resources to a temporary directory, initialises the
 * client singletons and registers CClientHandleMessage with CNetManager; Dispose closes the
 * connection, stops the server and deletes that directory. Each test logs in through Login,
 * subscribes to MsgHandler result events, sends requests with CClientSendMessage, then calls Pump
 * until a flag set by an event handler turns true. Jobs that need a second account use the nested
 * Player class, which keeps its own TcpClient and reads replies synchronously through Expect.
 */
using System.Net;
using System.Net.Sockets;
using Proto_JavaNet;
using UnityEngine;
using Xunit;

// The GameServer stand-in on a free loopback port against the client's own network code as the game runs it:
// CNetManager (pumped each frame, as MainController.Update does), CClientHandleMessage, MsgHandler and CClientSendMessage.
// Another player, where a job needs one, speaks the protocol directly with the client's framing.
public partial class GameServerTests : IDisposable
{
    /// <summary>
    /// A temporary directory unique to each instance, named with a GUID in "N" form (32 hex digits,
    /// no hyphens). It holds the copied resources and the "data" folder, and Dispose deletes it.
    /// </summary>
    readonly string mDir = Path.Combine(Path.GetTempPath(), "GameServerTests-" + Guid.NewGuid().ToString("N"));
    readonly GameServer.Server mServer;
    readonly int mPort;

    public GameServerTests()
    {
        // Outside the sandbox the constructor stops here, so mServer stays null and mPort stays 0.
        // Dispose checks the same flag, so it never touches the missing server.
        if (!Sandbox.Inside)
            return;
        mPort = Sandbox.FreePort();
        mServer = new GameServer.Server(mPort);
        mServer.Start();
        // The port is passed to Sandbox.CopyResources along with mDir, and the path it returns
        // becomes the client's resources root.
        EngineHost.ResourcesPath = Sandbox.CopyResources(mDir, false, mPort);
        EngineHost.PersistentDataPath = Directory.CreateDirectory(Path.Combine(mDir, "data")).FullName;

        // What MainController.Start does before the first state.
        Singleton<SettingManager>.Instance.Init();
        Singleton<AssetManager>.Instance.Init();
        Singleton<GameWorld>.Instance.Init();
        GameWorld.uiRoot = new GameObject("UI Root");
        // The handler is registered so that messages drained by CNetManager.Update during Pump
        // reach the client's handling code. From there they raise the MsgHandler events the tests
        // wait on.
        CNetManager.RegisterHandler(new CClientHandleMessage());
    }

    public void Dispose()
    {
        if (!Sandbox.Inside)
            return;
        // The client connection is closed before the server is disposed. The directory delete
        // swallows IOException, so a file still held open does not fail the test during teardown.
        CNetManager.Close();
        mServer.Dispose();
        try { Directory.Delete(mDir, true); } catch (IOException) { }
    }

    [Fact]
    public void LoginCreatesGuildAndHeroThenLogsBackIntoThem()
    {
        // When Sandbox.Enter returns true the test body is skipped; each test in both files starts
        // this way.
        if (Sandbox.Enter(this)) return;
        Login("tester");
        // After the first login the guild's id must be positive and equal to the ClientID kept in
        // UserInfo.
        long guildId = GameWorld.MyGuild.GlobalID;
        Assert.True(guildId > 0);
        Assert.Equal(guildId, Singleton<UserInfo>.Instance.ClientID);
        Assert.Single(GameWorld.MyGuild.GetAllHeroList());
        Assert.True(GameWorld.IsInitTableData);    // the tables come with the game login

        // A returning player: the platform knows the account, the game has its guild and hero.
        bool platform = false, game = false;
        // These handlers are added next to the ones Login subscribed. Those are never removed, so
        // both sets fire on this second login, but only these new local flags are checked.
        Singleton<MsgHandler>.Instance.PlatformLoginResult += () => platform = true;
        Singleton<MsgHandler>.Instance.GameLoginResult += () => game = true;
        // This platform login reuses the UserName and password that Login set in DataManager. The
        // account now exists, so isHasRole is expected true and ClientID still equals the guild
        // id.
        MsgHandler.doLoginPlatformServer();
        Pump(() => platform);
        Assert.True(Singleton<UserInfo>.Instance.isHasRole);
        Assert.Equal(guildId, Singleton<UserInfo>.Instance.ClientID);
        MsgHandler.doLoginGameServer();
        Pump(() => game);
        // The game login must bring back the same guild with its single hero, not create another.
        Assert.Equal(guildId, GameWorld.MyGuild.GlobalID);
        Assert.Single(GameWorld.MyGuild.GetAllHeroList());
    }

    [Fact]
    public void HeroDetailAndShopPurchase()
    {
        if (Sandbox.Enter(this)) return;
        Login("buyer");
        CSVShop.LoadCSVShop("Table/shop");    // as the login state reads it
        bool detail = false;
        Singleton<MsgHandler>.Instance.HeroInfoResult += () => detail = true;
        // Asks for the detail of the only hero, identified by its RoleID.
        CClientSendMessage.SendHeroDetail(GameWorld.MyGuild.GetAllHeroList()[0].RoleID);
        Pump(() => detail);

        List<ShopItem> shop = null;
        bool bought = false;
        Singleton<MsgHandler>.Instance.ShopItemListResult += (list, data) => shop = list;
        Singleton<MsgHandler>.Instance.ShopItemBuyResult += (goodWill, reward) => bought = true;
        CClientSendMessage.SendEnterItemShop();
        Pump(() => shop != null);
        // The first listed item is captured with its stock before buying. If TotalNow is 10, the
        // buy should leave 9.
        ShopItem goods = shop[0];
        int total = goods.TotalNow;
        CClientSendMessage.SendShopItemBuy(goods.ShopItemID, 1);
        Pump(() => bought);
        // Stock is read again through ShopItem.GetItemByID after the reply, while PersonalNow is
        // checked on the captured object itself, where one purchase makes it 1.
        Assert.Equal(total - 1, ShopItem.GetItemByID(goods.ShopItemID).TotalNow);
        Assert.Equal(1, goods.PersonalNow);
        // The bought item may land in the bag after the buy result, so the test pumps until an
        // item with the goods' ItemID appears.
        Pump(() => GameWorld.MyGuild.ItemList.Values.Any(i => i.ItemID == goods.ItemID));
    }

    [Fact]
    public void RaidBattleStartsAndHitsAreDamage()
    {
        if (Sandbox.Enter(this)) return;
        Login("fighter");
        List<Raid> raids = null;
        int entered = 0;
        AttackHandleData damage = null;
        Singleton<MsgHandler>.Instance.RaidListResult += list => raids = list;
        Singleton<MsgHandler>.Instance.EnterBattleResult += taskId => entered = taskId;
        Singleton<MsgHandler>.Instance.AnimationDamage += data => damage = data;
        CClientSendMessage.SendGetRaidList();
        Pump(() => raids != null);
        // The test fights the first raid in the list; entering it must report that raid's id back
        // as the task id.
        Raid raid = raids[0];

        CClientSendMessage.SendEnterRoom(raid.RaidID);
        Pump(() => entered == raid.RaidID);
        Pump(() => GameWorld.GlobalBattle.IsBattleStart);    // the room starts when the players had time to load

        GameHero hero = GameWorld.MyGuild.GetAllHeroList()[0];
        GameActor monster = GameWorld.GlobalBattle.allNPCs[0];
        // Builds a basic attack from the hero's attack-slot skill and aims it at the first NPC in
        // the battle. The test passes as soon as AnimationDamage delivers any data.
        AttackSendData attack = AttackSendData.CreateAttackSendData(ComboEventType.attackEvent, hero.GetSkillByPos(e_type_skill_usePos.pos_attack), 0, hero, Vector3.zero);
        attack.AddEventAttackData(monster, null);
        CClientSendMessage.SendBattleEvent(attack);
        Pump(() => damage != null);
    }

    [Fact]
    public void CityTeamInviteAnsweredByTheOtherPlayer()
    {
        if (Sandbox.Enter(this)) return;
        Login("captain");
        using Player other = new Player(mPort, "mate");
        bool entered = false, team = false;
        Singleton<MsgHandler>.Instance.EnterSceneCityResult += () => entered = true;
        Singleton<MsgHandler>.Instance.TeamCreateResult += () => team = true;
        CClientSendMessage.SendEnterCity(1, 1, SceneMapType.NONE);
        Pump(() => entered);
        other.Send(CmdCode.SCENE_MAP_ENTER, new C2SEnterMap { mapId = 1, lineId = 1 });
        Pump(() => SceneCity.scene_city.FindGuildByNear(other.Id) != null);

        // The invite reaches the other player as a message-box push. Replying on the same command
        // with the box id and option 0 is the answer that, by the asserts below, forms the team.
        CClientSendMessage.SendTeamInvite(SceneCity.scene_city.FindGuildByNear(other.Id));
        S2CMessageBox box = other.Expect<S2CMessageBox>(CmdCode.GAME_PUSH_MEASSAGE_BOX);
        other.Send(CmdCode.GAME_PUSH_MEASSAGE_BOX, new C2SBoxOption { messageId = box.id, option = 0 });
        Pump(() => team);
        // The team must hold both players, with this client's guild as leader.
        Assert.Equal(2, SceneCity.scene_city.TeamMemberList.Count);
        Assert.Equal(GameWorld.MyGuild.GlobalID, SceneCity.scene_city.TeamLeaderID);
    }

    [Fact]
    public void FriendsAndMailBetweenPlayers()
    {
        if (Sandbox.Enter(this)) return;
        Login("reader");
        using Player other = new Player(mPort, "writer");
        List<GameGuild> found = null, friends = null;
        Singleton<MsgHandler>.Instance.SearchFriendListResult += list => found = list;
        Singleton<MsgHandler>.Instance.GetFriendListResult += list => friends = list;
        // The search uses other.Name, which is the user name plus "s", the guild name Player
        // created.
        CClientSendMessage.SendSearchFriendList(other.Name);
        Pump(() => found != null);
        Assert.Equal(other.Id, Assert.Single(found).GlobalID);
        // Add and list are sent back to back without waiting. The friend list only shows the new
        // friend if the server handles the two requests on this connection in the order they were
        // sent.
        CClientSendMessage.SendAddFriend(other.Id);
        CClientSendMessage.SendGetFriendList();
        Pump(() => friends != null);
        Assert.Equal(other.Id, Assert.Single(friends).GlobalID);

        long newMail = 0;
        List<MailBase> mails = null;
        Mail read = null;
        Singleton<MsgHandler>.Instance.NewMailNoticeResult += (id, sender) => newMail = id;
        Singleton<MsgHandler>.Instance.FindMailListResult += (count, list, unread) => mails = list;
        Singleton<MsgHandler>.Instance.GetMailDetailResult += mail => read = mail;
        // The mail is sent from the other connection. The new-mail notice on this client carries a
        // positive id.
        other.Send(CmdCode.MAIL_SEND_PLAYER, new C2SSendPlayerMail { receiverId = GameWorld.MyGuild.GlobalID, title = "hi", content = "see you in town" });
        Pump(() => newMail > 0);
        // Asks for every mail type; Assert.Single below requires the inbox to hold exactly this
        // one mail.
        CClientSendMessage.SendFindMailList(e_type_MAIL.MAIL_TYPE_ALL, 1, 10);
        Pump(() => mails != null);
        CClientSendMessage.SendGetMailDetail(Assert.Single(mails));
        Pump(() => read != null);
        Assert.Equal("see you in town", read.Content);
    }

    [Fact]
    public void MarketSaleAndStallSaleAreBoughtByTheOtherPlayer()
    {
        if (Sandbox.Enter(this)) return;
        Login("seller");
        using Player other = new Player(mPort, "customer");
        int itemId = CSVItem.CSVDataBase_Items.Values.First().id;
        CClientSendMessage.SendCheatCode_AddItem(itemId, 2);
        // RoleID <= 0 selects a copy that no hero is wearing. The cheat adds two units, so one can
        // go to the market and one to the stall.
        Pump(() => GameWorld.MyGuild.ItemList.Values.Count(i => i.ItemID == itemId && i.RoleID <= 0) > 0);
        ActorItem item = GameWorld.MyGuild.ItemList.Values.First(i => i.ItemID == itemId && i.RoleID <= 0);

        List<Goods> sale = null;
        Singleton<MsgHandler>.Instance.SubmitSellGoodsResult += list => sale = list;
        // One unit goes on the market at 30. Once the other player buys it, Money1 must rise by
        // exactly that much, for example from 1000 to 1030.
        CClientSendMessage.SendSubmitSellGoods(new List<GoodsSubmit> { ExchangeGoods.CreateGoodsSubmit(item, 1, 30) });
        Pump(() => sale != null);
        int money = GameWorld.MyGuild.Money1;
        other.Send(CmdCode.ITEM_EXCHANGE_BUY_SELLGOODS, new C2SBuyGoods { goodsId = Assert.Single(sale).GoodsId });
        // The buyer checks for success on its own connection through the result of the
        // COMMON_RESULT reply, which must be 0.
        Assert.Equal(0, other.Expect<S2CCommontMsg>(CmdCode.COMMON_RESULT).result);
        Pump(() => GameWorld.MyGuild.Money1 == money + 30);

        bool open = false, sold = false;
        Singleton<MsgHandler>.Instance.StartStallResult += () => open = true;
        // The flag only turns true when the notification reports the stall as over and a Money1
        // value of 20, the single unit's price set below.
        Singleton<MsgHandler>.Instance.StallGoodsBoughtNotify += (log, over, count, money1) => sold = over && money1 == 20;
        // The unworn item is looked up again after the market sale.
        ActorItem rest = GameWorld.MyGuild.ItemList.Values.First(i => i.ItemID == itemId && i.RoleID <= 0);
        EnterCity();    // where the stall stands
        CClientSendMessage.SendStallStart("stall", e_type_Stall.Stall_type_default, new List<StallGoods> { Stall.CreateStallItem(rest, 1, 20) });
        Pump(() => open);
        other.Send(CmdCode.ITEM_STALL_GOODS_LIST, new C2SStallGoodsList { playerId = GameWorld.MyGuild.GlobalID });
        // The name is qualified with Proto_JavaNet to tell the wire type from the client's
        // StallGoods used above. Exactly one goods entry must be listed.
        Proto_JavaNet.StallGoods goods = Assert.Single(other.Expect<S2CStallGoodsList>(CmdCode.ITEM_STALL_GOODS_LIST).goodsList);
        other.Send(CmdCode.ITEM_STALL_BUY_GOODS, new C2SStallBuy { playerId = GameWorld.MyGuild.GlobalID, goodsId = goods.goodsId });
        Pump(() => sold);

        // The stall's sales record names what was sold.
        Singleton<UIManager>.Instance.GetHandler<UITownDataController>().SetStallType(UITownStallHandler.eStallType.SELF);
        // The stall view is opened as the player's own stall, and the sales-record tab is switched
        // on. The test then pumps until a sell-log cell is built.
        UITownStallHandler stall = Open<UITownStallHandler>(eUIView.Town_Stall);
        stall.BTN_SalesRecord.value = true;
        Pump(() => stall.UI_Content_SellLog.grid.GetComponentInChildren<UITownStall_Cell_Sell_Handler>() != null);
        // The cell's label is the item's name followed by "x1" for the single unit sold.
        Assert.Equal(rest.GetName() + "x1", stall.UI_Content_SellLog.grid.GetComponentInChildren<UITownStall_Cell_Sell_Handler>().Label_Item_Name.text);
    }

    [Fact]
    public void ItemEquipIntensifyAndSell()
    {
        if (Sandbox.Enter(this)) return;
        Login("smith");
        GameHero hero = GameWorld.MyGuild.GetAllHeroList()[0];
        ActorItem worn = GameWorld.MyGuild.GetItemListByRoleId(hero.RoleID)[0];
        // Picks a different item of the same sort as the worn one, so equipping it should unequip
        // the worn item.
        int modelId = CSVItem.CSVDataBase_Items.Values.First(t => t.sort_type == (int)worn.SortType && t.id != worn.ItemID).id;
        CClientSendMessage.SendCheatCode_AddItem(modelId, 1);
        Pump(() => GameWorld.MyGuild.ItemList.Values.Any(i => i.ItemID == modelId));
        ActorItem item = GameWorld.MyGuild.ItemList.Values.First(i => i.ItemID == modelId);

        int equipped = 0, intensified = 0, sold = 0;
        // Counters rather than flags, so that each step waits for exactly its own reply.
        Singleton<MsgHandler>.Instance.ItemEquipResult += () => equipped++;
        Singleton<MsgHandler>.Instance.ItemIntensifyResult += () => intensified++;
        Singleton<MsgHandler>.Instance.ItemSellResult += () => sold++;
        CClientSendMessage.SendItemEquip(item, hero);
        Pump(() => equipped == 1);
        Assert.Equal(hero.RoleID, item.RoleID);
        // The replaced item stays in the bag with RoleID 0, which lets it be sold below.
        Assert.Equal(0, worn.RoleID);    // the one of the same sort comes off

        CClientSendMessage.SendItemIntensify(item);
        Pump(() => intensified == 1);
        Assert.Equal(1, item.GetIntensifyCount());

        // Selling the unequipped item must remove it by IndexID and add its GetPrice() to Money3.
        int money = GameWorld.MyGuild.Money3;
        CClientSendMessage.SendItemSell(worn);
        Pump(() => sold == 1);
        Assert.Null(GameWorld.MyGuild.GetItem(worn.IndexID));
        Assert.Equal(money + worn.GetPrice(), GameWorld.MyGuild.Money3);
    }

    [Fact]
    public void HeroSkillTrainingAndRecruit()
    {
        if (Sandbox.Enter(this)) return;
        Login("trainer");
        GameHero hero = GameWorld.MyGuild.GetAllHeroList()[0];
        int skillId = hero.Skill1ID;
        // Baselines for the skill's level and the hero's talent points. Learning must raise the
        // level by 1 and spend one point; reset must bring the level back.
        int level = hero.GetSkillById(skillId).BaseLevel, talent = hero.RemainTalentPoint;
        bool learnt = false, reset = false, saved = false;
        List<Power> trained = null;
        Singleton<MsgHandler>.Instance.SkillLearnResult += () => learnt = true;
        Singleton<MsgHandler>.Instance.SkillResetResult += () => reset = true;
        Singleton<MsgHandler>.Instance.HeroTrainingStartResult += list => trained = list;
        Singleton<MsgHandler>.Instance.HeroTrainingSaveResult += () => saved = true;
        CClientSendMessage.SendSkillLearn(hero, skillId);
        Pump(() => learnt);
        Assert.Equal(level + 1, hero.GetSkillById(skillId).BaseLevel);
        Assert.Equal(talent - 1, hero.RemainTalentPoint);
        CClientSendMessage.SendSkillReset(hero);
        Pump(() => reset);
        Assert.Equal(level, hero.GetSkillById(skillId).BaseLevel);

        // Training returns a list of powers. Saving must leave the hero's TrainingPowerList with
        // the same power ids in the same order.
        CClientSendMessage.SendHeroTrainingStart(hero);
        Pump(() => trained != null);
        Assert.NotEmpty(trained);
        CClientSendMessage.SendHeroTrainingSave(hero);
        Pump(() => saved);
        Assert.Equal(trained.Select(p => p.power_id), hero.TrainingPowerList.Select(p => p.power_id));

        HeroSearchData search = null;
        HeroSearchReward reward = null;
        Singleton<MsgHandler>.Instance.EnterHeroSearchResult += data => search = data;
        Singleton<MsgHandler>.Instance.HeroSearchResult += data => reward = data;
        CClientSendMessage.SendEnterHeroSearch();
        Pump(() => search != null);
        // One search must yield exactly one recruit. The guild then holds two heroes, and one of
        // them, other than the original object, shares the recruit's TableID.
        CClientSendMessage.SendHeroSearch(1, HeroSearchData.heroSearch_type.Search_once);
        Pump(() => reward != null);
        GameHero recruit = Assert.Single(reward.heroList);
        Assert.Equal(2, GameWorld.MyGuild.GetAllHeroList().Count);
        Assert.Contains(GameWorld.MyGuild.GetAllHeroList(), h => h.TableID == recruit.TableID && h != hero);
    }

    // The hunt as TestHuntMission sends it: enter, search until a boss is found, PK with the heroes the entry gave,
    // which are the fight team while the guild has not hunted.
    [Fact]
    public void HuntPkEntersABattleWithTheFightTeam()
    {
        if (Sandbox.Enter(this)) return;
        Login("hunter");
        // TestHuntMission runs as a component on a new GameObject; its Test methods send the hunt
        // messages.
        TestHuntMission hunt = new GameObject("hunt").AddComponent<TestHuntMission>();
        int entered = 0;
        Singleton<MsgHandler>.Instance.EnterBattleResult += taskId => entered = taskId;
        hunt.Test1_EnterHuntMission();
        // After entry, the fight team must be only FightHeroID1.
        Pump(() => hunt.FightHeroIdList != null);
        Assert.Equal(new List<int> { GameWorld.MyGuild.FightHeroID1 }, hunt.FightHeroIdList);
        // Each round resets CurHuntType to none before searching, so Pump can tell when a new
        // result arrives. The loop has no cap other than each Pump's 20-second limit.
        while (hunt.CurHuntType != MissionHuntData.Hunt_Type.boss)
        {
            hunt.CurHuntType = MissionHuntData.Hunt_Type.none;
            hunt.Test2_HuntMissionSearch();
            Pump(() => hunt.CurHuntType != MissionHuntData.Hunt_Type.none);
        }
        hunt.Test3_2_HuntBattleEnter();
        // Waits both for the battle entry result and for the battle to have a hero leader, which
        // must be FightHeroID1.
        Pump(() => entered == 10 && GameWorld.GlobalBattle.HeroLeader != null);
        Assert.Equal(GameWorld.MyGuild.FightHeroID1, GameWorld.GlobalBattle.HeroLeader.RoleID);
    }

    // Platform login, guild and hero creation and game login, each step on its MsgHandler result.
    void Login(string iUser)
    {
        // Each step waits on its own flag. The handlers stay subscribed after Login returns, so in
        // a test that logs in again they fire once more.
        bool platform = false, guild = false, role = false, game = false;
        Singleton<MsgHandler>.Instance.PlatformLoginResult += () => platform = true;
        Singleton<MsgHandler>.Instance.CreateSocietyResult += () => guild = true;
        Singleton<MsgHandler>.Instance.CreateRoleResult += () => role = true;
        Singleton<MsgHandler>.Instance.GameLoginResult += () => game = true;
        DataManager.UserName = iUser;
        DataManager.Passward = "secret";
        MsgHandler.doLoginPlatformServer();
        Pump(() => platform);
        // A fresh account has no guild yet. The guild is named the user name plus "s", the same
        // rule Player uses.
        Assert.False(Singleton<UserInfo>.Instance.isHasGuild);
        CClientSendMessage.SendCreateSociety(iUser + "s");
        Pump(() => guild);
        // The born hero id is read from the table and cast to uint for the request.
        CClientSendMessage.SendCreateRole((uint)BornHeroId());
        Pump(() => role);
        MsgHandler.doLoginGameServer();
        Pump(() => game);
    }

    // The first hero the create screen offers (born_hero), read by the client's own table class.
    static int BornHeroId()
    {
        // The dictionary is cleared before loading, so each call reads the table fresh. The result
        // is the first value in the dictionary's enumeration order.
        CSVBorn_hero.CSVDataBase_Born_heros.Clear();
        CSVBorn_hero.LoadCSVBorn_hero("Table/born_hero");
        return CSVBorn_hero.CSVDataBase_Born_heros.Values.First().heroid;
    }

    // Frames at about the player's pace: the network queue is handed to the client each frame.
    static void Pump(Func<bool> iDone)
    {
        // The deadline is 20 seconds from the call. If iDone is already true, no frame runs.
        // Otherwise each turn asserts the deadline, drains the network queue, advances one engine
        // frame and sleeps 2 ms.
        DateTime end = DateTime.Now.AddSeconds(20);
        while (!iDone())
        {
            Assert.True(DateTime.Now < end, "timed out");
            CNetManager.Update();
            EngineHost.Frame();
            Thread.Sleep(2);
        }
    }

    // Another player with a guild and a hero, logged into the game over its own connection.
    sealed class Player : IDisposable
    {
        /// <summary>
        /// mPending holds the bytes of an incomplete frame between reads, and mFrames holds
        /// complete frames not yet consumed by Expect.
        /// </summary>
        readonly TcpClient mClient = new TcpClient();
        readonly MemoryStream mPending = new MemoryStream();
        readonly Queue<CNetRecvMsg> mFrames = new Queue<CNetRecvMsg>();
        public readonly long Id;
        public readonly string Name;

        public Player(int iPort, string iUser)
        {
            mClient.Connect(IPAddress.Loopback, iPort);
            // With a 10-second receive timeout, a Read inside Expect throws instead of blocking
            // forever when a reply never comes.
            mClient.ReceiveTimeout = 10000;
            Name = iUser + "s";
            // Platform login comes first, and its token feeds the game check-login. Then the guild
            // is created, and its id is taken from the reply expected under GAME_CREATE_HERO.
            Send(CmdCode.PLAT_LOGIN, new C2SLogin { userName = iUser, password = "secret" });
            Send(CmdCode.GAME_CHECK_LOGIN, new C2SCheckLogin { token = Expect<S2CLogin>(CmdCode.PLAT_LOGIN).token });
            Expect<S2CCheckLogin>(CmdCode.GAME_CHECK_LOGIN);
            Send(CmdCode.GAME_CREATE_PRIME, new C2SGuildCreate { name = Name });
            Id = Expect<S2CGuildCreate>(CmdCode.GAME_CREATE_HERO).guildId;
            // The hero-create reply is not awaited. Expect for PRIME_INFO discards any frames that
            // arrive before the login notice.
            Send(CmdCode.GAME_CREATE_HERO, new C2SHeroCreate { heroTypeId = BornHeroId() });
            Send(CmdCode.GAME_PRIME_LOGIN, new C2SGuildLogin { guildId = Id });
            Expect<S2CLoginNotify>(CmdCode.PRIME_INFO);
        }

        public void Send(CmdCode iCmd, object iMsg)
        {
            // CNetFrame.Write frames the command id and message onto the stream, as the client
            // does.
            CNetFrame.Write(mClient.GetStream(), (int)iCmd, iMsg);
        }

        // The next message of the command; those before it are passed over.
        public T Expect<T>(CmdCode iCmd)
        {
            // Frames of other commands are dequeued and dropped, not kept for later calls.
            byte[] buffer = new byte[8192];
            List<CNetRecvMsg> frames = new List<CNetRecvMsg>();
            while (true)
            {
                while (mFrames.Count > 0)
                {
                    CNetRecvMsg frame = mFrames.Dequeue();
                    if (frame.m_nMsgID == (int)iCmd)
                        return frame.DeSerializeProtocol<T>();
                }
                // Up to 8192 bytes per read. CNetFrame.Cut joins them with the pending bytes and
                // adds each complete frame to the list. A read of 0 means the server closed the
                // connection, and the assert fails the test.
                int count = mClient.GetStream().Read(buffer, 0, buffer.Length);
                Assert.True(count > 0, "connection closed");
                CNetFrame.Cut(mPending, buffer, count, frames);
                frames.ForEach(mFrames.Enqueue);
                frames.Clear();
            }
        }

        public void Dispose()
        {
            mClient.Close();
        }
    }
}
