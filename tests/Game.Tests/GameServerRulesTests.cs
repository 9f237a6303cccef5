/*
 * Drives the server through the client's own send calls and result events, and checks what each
 * request costs, what it changes and where the tables stop it. Each test logs a fresh account in,
 * reads the guild's money, items or hero state before a request, and pumps frames until the pushed
 * update arrives. Refused requests are matched by the text of the message the client shows. The
 * money checks read the same GameGuild properties the screens show, so a change in how the server
 * splits a cost shows here first.
 */
using Proto_JavaNet;
using UnityEngine;
using Xunit;

// The GameServer stand-in's costs, checks and limits, as the client's screens show them.
public partial class GameServerTests
{
    /// <summary>
    /// Recruits a second hero, then trains, resets, breaks through and exchanges souls on the
    /// first. Every cost is read before the request and compared after, so the expected values
    /// follow the tables rather than fixed numbers.
    /// </summary>
    [Fact]
    public void HeroRecruitTrainingBreakthroughAndSoulsCostAndStopAtTheData()
    {
        if (Sandbox.Enter(this)) return;
        Login("payer");
        GameGuild guild = GameWorld.MyGuild;
        GameHero hero = guild.GetAllHeroList()[0];
        bool listed = false, recruited = false;
        // The recruit list must arrive first: the recruit below sends GameWorld.gUICacheHero's
        // TableID, which the test reads only after that list's result.
        Singleton<MsgHandler>.Instance.HeroGetFixRecruitList += () => listed = true;
        Singleton<MsgHandler>.Instance.HeroFixRecruitResult += () => recruited = true;
        CClientSendMessage.SendHeroFixRecruitList();
        Pump(() => listed);
        // Gold is read after the list and before the recruit, so the difference is the recruit's
        // cost alone.
        int gold = guild.Money1_2;
        CClientSendMessage.SendHeroFixRecruit(GameWorld.gUICacheHero.TableID);
        Pump(() => recruited);
        Assert.Equal(2, guild.GetAllHeroList().Count);
        Assert.Equal(gold - GameWorld.gUICacheHero.GetFixRecruitMoney(), guild.Money1_2);

        bool trained = false;
        Singleton<MsgHandler>.Instance.HeroTrainingStartResult += list => trained = true;
        // Start alone does not charge here; the count and the charge are checked only after save,
        // so both requests are needed before the first assert.
        int money1 = guild.Money1_2;
        CClientSendMessage.SendHeroTrainingStart(hero);
        Pump(() => trained);
        CClientSendMessage.SendHeroTrainingSave(hero);
        Pump(() => hero.TrainingCount == 1);    // from HERO_UPDATE
        Assert.Equal(money1 - SettingManager.TRAINING_MONEY.money_value, guild.Money1_2);
        CClientSendMessage.SendHeroTrainingReset(hero);
        Pump(() => hero.TrainingCount == 0);
        // Both charges add up from money1: training then reset.
        Assert.Equal(money1 - SettingManager.TRAINING_MONEY.money_value - SettingManager.TRAINING_RESET_MONEY.money_value, guild.Money1_2);
        // TrainingCount is back to 0 here, so a second reset is refused.
        Refused(() => CClientSendMessage.SendHeroTrainingReset(hero), "角色尚未鍛鍊，無法重置");

        // The soul item for the breakthrough is the id in the hero table's row for this hero and
        // its current grade, read before the grade changes.
        int soul = CSVHero.GetHero(hero.TableID, (int)hero.Grade).soul;
        Refused(() => CClientSendMessage.SendHeroUpGrade(hero), "英灵不足");
        // The cheat adds exactly the missing souls, GetAdvanceSprite minus GetCurSprite, so the
        // next check waits until the two are equal.
        CClientSendMessage.SendCheatCode_AddItem(soul, hero.GetAdvanceSprite() - hero.GetCurSprite());
        Pump(() => hero.GetCurSprite() == hero.GetAdvanceSprite());
        CClientSendMessage.SendHeroUpGrade(hero);
        Pump(() => hero.Grade == e_type_heroGrade.Grade_C);
        // The breakthrough consumes all the souls it needed, leaving 0.
        Assert.Equal(0, hero.GetCurSprite());
        Refused(() => CClientSendMessage.SendHeroUpGrade(hero), "已达到最高品阶");    // hero.txt ends at Grade_C

        ExchangeSoulData souls = null;
        bool exchanged = false;
        Singleton<MsgHandler>.Instance.EnterHeroExchangeSoulResult += data => souls = data;
        Singleton<MsgHandler>.Instance.SoulExchangeResult += () => exchanged = true;
        CClientSendMessage.SendEnterHeroExchangeSoul();
        Pump(() => souls != null);
        // The first offer is taken as listed; its item count and Money3 price drive both checks
        // below.
        ExchangeObject offer = souls.ExchangeObjList[0];
        int money3 = guild.Money3, items = guild.GetItemCount(offer.Item.ItemID);
        CClientSendMessage.SendSoulExchange(offer);
        // The wait needs both the exchange result and the item count, as the count can lag behind
        // the result.
        Pump(() => exchanged && guild.GetItemCount(offer.Item.ItemID) == items + offer.Item.Count);
        Assert.Equal(money3 - offer.Money3, guild.Money3);
    }

    /// <summary>
    /// Intensifies the first hero's weapon to its last level and composes the first guild recipe.
    /// The weapon is later consumed by the compose and is gone from the bag.
    /// </summary>
    [Fact]
    public void ItemIntensifyAndComposeTakeTheirCostsAndMaterials()
    {
        if (Sandbox.Enter(this)) return;
        Login("forger");
        GameGuild guild = GameWorld.MyGuild;
        ActorItem sword = guild.GetItemListByRoleId(guild.GetAllHeroList()[0].RoleID).Find(i => i.isWeapon());
        Assert.InRange(sword.IntensUpRandomValue, 60, 100);    // each level grows by it
        // Price is read before the first intensify, since the price for the next level can differ
        // after it.
        int intensified = 0, money3 = guild.Money3, price = sword.GetIntensifyPrice();
        // Counts results, not levels: the one-key request below yields a single result that takes
        // the count from 1 to 3.
        Singleton<MsgHandler>.Instance.ItemIntensifyResult += () => intensified++;
        CClientSendMessage.SendItemIntensify(sword);
        Pump(() => intensified == 1);
        Assert.Equal(1, sword.GetIntensifyCount());
        Assert.Equal(money3 - price, guild.Money3);
        CClientSendMessage.SendItemIntensifyOneKey(sword);
        Pump(() => intensified == 2);
        Assert.Equal(3, sword.GetIntensifyCount());    // item_upgrade's last level
        Assert.False(sword.isCanIntensify(guild.Level));    // nor does the screen offer another
        Refused(() => CClientSendMessage.SendItemIntensify(sword), "已强化到最高等级");

        bool composed = false;
        Singleton<MsgHandler>.Instance.ItemComposeResult += () => composed = true;
        ComposeData compose = ComposeData.GetGuildComposeItemList()[0];
        // Picks the recipe's materials from the guild's current items; it is run again before the
        // second compose, because the first compose consumed the earlier selection.
        compose.initDefautSelection(guild);
        // NeedItemList[1] is taken as the stone material; its count before the compose is the base
        // for the check below.
        int money1 = guild.Money1_2, stones = guild.GetItemCount(compose.NeedItemList[1].ItemID);
        CClientSendMessage.SendGuildItemCompose(compose);
        // Both the result and the new item must arrive, as the item comes in its own update.
        Pump(() => composed && guild.GetItemCount(compose.ComposeItem.ItemID) == 1);
        Assert.Null(guild.GetItem(sword.IndexID));
        Assert.Equal(stones - compose.NeedItemList[1].Count, guild.GetItemCount(compose.NeedItemList[1].ItemID));
        Assert.Equal(money1 - compose.NeedMoney1, guild.Money1_2);
        compose.initDefautSelection(guild);
        // With the earlier materials used up, the fresh selection cannot satisfy the recipe and
        // the request is refused.
        Refused(() => CClientSendMessage.SendGuildItemCompose(compose), "合成素材不足");
    }

    // A cost in the first money is paid from the gold the screens show (GameGuild.Money1_2): a guild born with 10 of the first
    // money and 2000 of the second pays training, its reset, a skill, compose and the shop's potions; a cost above the two
    // together is refused and nothing is paid.
    [Fact]
    public void FirstMoneyCostsArePaidFromTheGoldShown()
    {
        if (Sandbox.Enter(this)) return;
        // The server about to start reads its tables from the copy under mDir, so the edited
        // born_guild.txt takes effect for the new server only.
        string resources = Path.Combine(mDir, "Resources");
        string born = Path.Combine(resources, "Table", "born_guild.txt");
        File.WriteAllText(born, File.ReadAllText(born).Replace("|1000|200|", "|10|2000|"));
        // The class's server is disposed first so the replacement can listen on the same port the
        // client is set up to use.
        mServer.Dispose();
        using GameServer.Server server = new GameServer.Server(mPort, resources);
        server.Start();
        Login("spender");
        GameGuild guild = GameWorld.MyGuild;
        GameHero hero = guild.GetAllHeroList()[0];
        int gold = guild.Money1_2;
        bool trained = false;
        Singleton<MsgHandler>.Instance.HeroTrainingStartResult += list => trained = true;
        CClientSendMessage.SendHeroTrainingStart(hero);
        Pump(() => trained);
        CClientSendMessage.SendHeroTrainingSave(hero);
        // Training costs 100; each later wait adds the next cost to the running total: reset 50
        // (150), the skill 100 (250), the compose 200 (450), two potions at 10 each (470).
        Pump(() => hero.TrainingCount == 1 && guild.Money1_2 == gold - 100);
        CClientSendMessage.SendHeroTrainingReset(hero);
        Pump(() => hero.TrainingCount == 0 && guild.Money1_2 == gold - 150);
        // Skill 10014 is learned without waiting for its result; the next wait is on the money
        // alone.
        CClientSendMessage.SendSkillLearn(hero, 10014);
        Pump(() => guild.Money1_2 == gold - 250);
        ComposeData compose = ComposeData.GetGuildComposeItemList()[0];
        compose.initDefautSelection(guild);
        CClientSendMessage.SendGuildItemCompose(compose);
        Pump(() => guild.Money1_2 == gold - 450);

        List<ShopItem> shop = null;
        Singleton<MsgHandler>.Instance.ShopItemListResult += (list, data) => shop = list;
        // The shop table is loaded before entering the shop, as the login state reads it.
        CSVShop.LoadCSVShop("Table/shop");
        CClientSendMessage.SendEnterItemShop();
        Pump(() => shop != null);
        CClientSendMessage.SendShopItemBuy(1, 2);    // two potions at 10
        Pump(() => guild.Money1_2 == gold - 470);
        // The first money is still 10 after 470 has been paid, so every cost here came out of the
        // other part of the gold.
        Assert.Equal(10, guild.Money1);
        Refused(() => CClientSendMessage.SendShopItemBuy(3, 1), "金钱不足");    // the 精钢剑 at 2000
        // The refused purchase left the gold where the potions put it.
        Assert.Equal(gold - 470, guild.Money1_2);
    }

    // A gem goes only into a free slot of the item's (item.txt's attachcount): the 铁剑 has none.
    [Fact]
    public void ItemInlayNeedsAFreeSlot()
    {
        if (Sandbox.Enter(this)) return;
        Login("jeweller");
        GameGuild guild = GameWorld.MyGuild;
        // Adds the gem through the cheat and waits for it, so the refusal below is about the slot,
        // not a missing gem.
        CClientSendMessage.SendCheatCode_AddItem(4003, 1);
        Pump(() => guild.GetItemCount(4003) == 1);
        ActorItem sword = guild.GetItemListByRoleId(guild.GetAllHeroList()[0].RoleID).Find(i => i.isWeapon());
        Refused(() => CClientSendMessage.SendItemInlay(sword, guild.ItemList.Values.First(i => i.ItemID == 4003)), "镶嵌孔已满");
    }

    /// <summary>
    /// Checks what the tables allow at login: the map data, which raids can be taken, where a
    /// building can go, and that another player's stall is seen in town as a shop and not as PK.
    /// </summary>
    [Fact]
    public void RaidsBuildingsStallAndMapDataFollowTheTables()
    {
        if (Sandbox.Enter(this)) return;
        Login("founder");
        Assert.NotNull(GameMap.GetData("map1.bytes"));    // pushed at login
        GameGuild guild = GameWorld.MyGuild;

        List<Raid> raids = null;
        Singleton<MsgHandler>.Instance.RaidListResult += list => raids = list;
        CClientSendMessage.SendGetRaidList();
        Pump(() => raids != null);
        // The raid flags are read after the list result has refreshed them.
        Assert.True(Raid.GetRaidByID(101).isCanAccepted);
        Assert.False(Raid.GetRaidByID(102).isCanAccepted);    // after 101

        bool built = false;
        Singleton<MsgHandler>.Instance.BuildingUpgradeResult += () => built = true;
        // The same building position is tried first with the building that needs a higher guild
        // level, then an unopened position, and last the allowed pair.
        Refused(() => CClientSendMessage.SendGuildBuildingBuild(1, 20002), "门派等级不足");
        Refused(() => CClientSendMessage.SendGuildBuildingBuild(2, 20001), "建造位置未开放");
        CClientSendMessage.SendGuildBuildingBuild(1, 20001);
        Pump(() => built);
        // The one build spends every building point the new guild has, so the upgrade is refused.
        Assert.Equal(0, guild.BuildingPoint);
        Refused(() => CClientSendMessage.SendGuildBuildingUpgrade(1), "建筑点数不足");
        // The building's level is read through the guild's skill at the building's position.
        Assert.Equal(1, guild.GetSkillByPos(1).BaseLevel);

        bool entered = false;
        Singleton<MsgHandler>.Instance.EnterSceneCityResult += () => entered = true;
        CClientSendMessage.SendEnterCity(1, 1, SceneMapType.NONE);
        Pump(() => entered);
        using Player other = new Player(mPort, "stallkeeper");
        other.Send(CmdCode.SCENE_MAP_ENTER, new C2SEnterMap { mapId = 1, lineId = 1 });
        Pump(() => SceneCity.scene_city.FindGuildByNear(other.Id) != null);
        other.Send(CmdCode.ITEM_STALL_START, new C2SStallStart { name = "stall" });
        Pump(() => SceneCity.scene_city.FindGuildByNear(other.Id).IsShop);
        Assert.False(SceneCity.scene_city.FindGuildByNear(other.Id).IsPK);
    }

    /// <summary>
    /// Brings the gold down to 10 first, so a charged search is refused.
    /// </summary>
    [Fact]
    public void HeroSearchIsFreeFirstThenTakesTheGoldItShowsAndIsRefusedWithout()
    {
        if (Sandbox.Enter(this)) return;
        Login("seeker");
        GameGuild guild = GameWorld.MyGuild;
        // Neither request waits for its own result; the single wait is on the gold they leave.
        CClientSendMessage.SendHeroFixRecruit(1002);    // 500 gold
        CClientSendMessage.SendShopItemBuy(1, 69);      // 690 of the first money
        Pump(() => guild.Money1_2 == 10);
        HeroSearchData search = null;
        HeroSearchReward reward = null;
        Singleton<MsgHandler>.Instance.EnterHeroSearchResult += data => search = data;
        Singleton<MsgHandler>.Instance.HeroSearchResult += data => reward = data;
        CClientSendMessage.SendEnterHeroSearch();
        // Waits for the screen's data to say the next search is free.
        Pump(() => search != null && search.isFree());
        CClientSendMessage.SendHeroSearch(1, HeroSearchData.heroSearch_type.Search_once);
        Pump(() => reward != null);
        // The free search leaves the gold unchanged.
        Assert.Equal(10, guild.Money1_2);
        Assert.False(search.isFree());
        reward = null;
        CClientSendMessage.SendHeroSearch(1, HeroSearchData.heroSearch_type.Search_ten);
        Pump(() => reward != null);
        // The ten-search's reward holds 10 heroes.
        Assert.Equal(10, reward.heroList.Count);
        Assert.Equal(10 - search.GetMoneyCost(1, HeroSearchData.heroSearch_type.Search_ten), guild.Money1_2);
        // Thirteen heroes: the born hero, the fixed recruit, the free search's one and the ten.
        Assert.Equal(13, guild.GetAllHeroList().Count);
        Refused(() => CClientSendMessage.SendHeroSearch(1, HeroSearchData.heroSearch_type.Search_once), "黄金不足！");
    }

    /// <summary>
    /// Reads the godhood fields of the first hero and sends two prayers; each is refused and the
    /// level stays at 1.
    /// </summary>
    [Fact]
    public void GodhoodShowsTheHerosGodAndAPrayerWithoutItsEliteIsRefused()
    {
        if (Sandbox.Enter(this)) return;
        Login("prayer");
        GameHero hero = GameWorld.MyGuild.GetAllHeroList()[0];
        // CheckTable runs before the godhood name and the need are read.
        hero.CheckTable();
        Assert.Equal("战神", hero.GetGodhoodName());
        Assert.Equal(1, hero.GodhoodLevel);
        Assert.Equal(10, hero.GetGodhoodNeedEliteByLevel(1));
        Refused(() => CClientSendMessage.SendHeroGodhoodUp(hero, 0), "精華不足");    // the press's release with nothing held
        Refused(() => CClientSendMessage.SendHeroGodhoodUp(hero, 10), "精華不足");   // a new guild has none
        Assert.Equal(1, hero.GodhoodLevel);
    }

    /// <summary>
    /// Decomposes a list holding a decomposable sword and a stone the item table marks as not
    /// decomposable; the whole request is refused, and the sword alone then goes through.
    /// </summary>
    [Fact]
    public void DecomposeRefusesWhatItemTxtMarksNotDecomposable()
    {
        if (Sandbox.Enter(this)) return;
        Login("breaker");
        GameGuild guild = GameWorld.MyGuild;
        ActorItem sword = guild.GetItemListByRoleId(guild.GetAllHeroList()[0].RoleID).Find(i => i.isWeapon());
        // The stones come with this bag page, so the count check waits for it.
        CClientSendMessage.SendItemStoreList(1, 50);    // the bag, as the game asks for it after the login
        Pump(() => guild.GetItemCount(4002) == 10);
        ActorItem stone = guild.ItemList.Values.First(i => i.ItemID == 4002);
        Assert.False(stone.isCanDecom());
        // One item that cannot be decomposed refuses the list, and the asserts below show neither
        // item was taken.
        Refused(() => CClientSendMessage.SendItemDecom(new List<ActorItem> { sword, stone }), "不可分解");
        Assert.NotNull(guild.GetItem(sword.IndexID));
        Assert.Equal(10, guild.GetItemCount(4002));    // both stay
        CClientSendMessage.SendItemDecom(sword);
        Pump(() => guild.GetItem(sword.IndexID) == null);
    }

    // Raid 101 has five tries (total_times): won five times it is no longer accepted, and a sixth entry is refused and starts no battle.
    [Fact]
    public void RaidWithItsTriesSpentIsNotAcceptedAndItsEntryIsRefused()
    {
        if (Sandbox.Enter(this)) return;
        Login("raider");
        GameHero hero = GameWorld.MyGuild.GetAllHeroList()[0];
        bool ended = false;
        List<Raid> raids = null;
        Singleton<MsgHandler>.Instance.BattleEndResult += () => ended = true;
        Singleton<MsgHandler>.Instance.RaidListResult += list => raids = list;
        for (int i = 0; i < 5; i++)
        {
            // Reset before each entry so the wait below sees only this battle's end.
            ended = false;
            CClientSendMessage.SendEnterRoom(101);
            // Waits for a battle that has started and not yet ended, so an earlier battle still
            // held in GlobalBattle does not satisfy it.
            Pump(() => GameWorld.GlobalBattle?.IsBattleStart == true && !GameWorld.GlobalBattle.IsBattleEnd);
            AttackSendData attack = AttackSendData.CreateAttackSendData(ComboEventType.attackEvent, hero.GetSkillByPos(e_type_skill_usePos.pos_attack), 0, hero, Vector3.zero);
            attack.AddEventAttackData(GameWorld.GlobalBattle.allNPCs[0], null);
            // The attack is sent again each frame until the battle-end result arrives, as one hit
            // may not finish the fight.
            Pump(() => { CClientSendMessage.SendBattleEvent(attack); return ended; });
            Assert.True(Singleton<BattleResult>.Instance.IsWin());
        }
        // The last battle is cleared, so the null check after the refusal shows that no new battle
        // was created.
        GameWorld.DestroyBattle();
        CClientSendMessage.SendGetRaidList();
        Pump(() => raids != null);
        Assert.Equal(5, Raid.GetRaidByID(101).CompleteCount);
        Assert.False(Raid.GetRaidByID(101).isCanAccepted);
        Refused(() => CClientSendMessage.SendEnterRoom(101), "剩余次数不足");
        Assert.Null(GameWorld.GlobalBattle);
    }

    // A new hero has two talent points: the smash learned and upgraded spends them, and a third learn is refused with the
    // skill detail's text, paying nothing.
    [Fact]
    public void SkillLearnWithoutATalentPointIsRefusedAndPaysNothing()
    {
        if (Sandbox.Enter(this)) return;
        Login("learner");
        GameGuild guild = GameWorld.MyGuild;
        GameHero hero = guild.GetAllHeroList()[0];
        int learnt = 0;
        Singleton<MsgHandler>.Instance.SkillLearnResult += () => learnt++;
        CClientSendMessage.SendSkillLearn(hero, 10014);
        CClientSendMessage.SendSkillLearn(hero, 10014);
        Pump(() => learnt == 2);
        Assert.Equal(0, hero.RemainTalentPoint);
        // Both kinds of money are read just before the refused learn, to show it took nothing.
        int gold = guild.Money1_2, money3 = guild.Money3;
        Refused(() => CClientSendMessage.SendSkillLearn(hero, 10014), "技能点不足");
        // Two learns raised skill 10014 to level 2, and the refused third left it there.
        Assert.Equal(2, hero.GetSkillById(10014).BaseLevel);
        Assert.Equal(0, hero.RemainTalentPoint);
        Assert.Equal(gold, guild.Money1_2);
        Assert.Equal(money3, guild.Money3);
    }

    // A friend who logged out is offline on the friend screen, its row showing the seconds since it left.
    [Fact]
    public void FriendWhoLoggedOutShowsOfflineWithTheTimeSinceItLeft()
    {
        if (Sandbox.Enter(this)) return;
        Login("stayer");
        // Not in a using block, because this player is disposed partway through to log it out.
        Player friend = new Player(mPort, "leaver");
        bool added = false;
        Singleton<MsgHandler>.Instance.AddFriendResult += () => added = true;
        CClientSendMessage.SendAddFriend(friend.Id);
        Pump(() => added);
        friend.Dispose();
        // Gives the friend row time to count at least a second since the logout before the screen
        // is opened.
        Thread.Sleep(1500);
        UIFriendMainHandler friends = Open<UIFriendMainHandler>(eUIView.Friend);
        Pump(() => Row(friends) != null);
        Assert.Equal(0, Singleton<UIManager>.Instance.GetHandler<UIFriendDataController>().GetOnlineFriendListCount());
        // The row's time text is parsed as a whole number of seconds.
        Assert.InRange(long.Parse(Row(friends).TimeStatus.text), 2, 60);
    }

    // A request the server refuses: the common result's message is shown.
    static void Refused(Action iSend, string iMessage)
    {
        // A UI root is created when none is set, before the request is sent.
        if (GameWorld.uiRoot == null)
            GameWorld.uiRoot = new GameObject("UI Root");
        iSend();
        // Any label in the scene whose text contains the message ends the wait; a shorter message
        // can match a longer one.
        Pump(() => UnityEngine.Object.FindObjectsOfType<UILabel>().Any(l => l.text.Contains(iMessage)));
    }
}
