using System.Collections.Generic;
using Proto_JavaNet;
using UnityEngine;
using Xunit;

// The game model through the client's own classes and the shipped tables: a guild and hero created by
// the local server, a hero's and a guild's level-up, an item's price and stacking, a talent's state,
// a raid's opening condition and rating, the bag's sort.
public class ModelTests : IDisposable
{
    readonly string mDir = Path.Combine(Path.GetTempPath(), "ModelTests-" + Guid.NewGuid().ToString("N"));

    public ModelTests()
    {
        if (!Sandbox.Inside)
            return;
        EngineHost.ResourcesPath = Sandbox.ResourcesDir();
        EngineHost.PersistentDataPath = mDir;
        // Every table, as the login state reads them.
        new StateLogin().LoadTable();
    }

    public void Dispose()
    {
        if (Directory.Exists(mDir))
            Directory.Delete(mDir, true);
    }

    static GameHero CreateHero(int iHeroId)
    {
        C2SHeroCreate msg = new C2SHeroCreate();
        msg.heroTypeId = iHeroId;
        Singleton<ServerGuildManager>.Instance.ProcessCreateHero((int)CmdCode.GAME_CREATE_HERO, msg);
        return GameWorld.MyGuild.CaptainHero;
    }

    // Creating the first hero builds the guild from born_guild, gives the hero its born items and
    // skills, and the hero's HP counts the equipped armour's power.
    [Fact]
    public void CreateHeroBuildsGuildFromBornTables()
    {
        if (Sandbox.Enter(this)) return;
        GameHero hero = CreateHero(1001);
        GameGuild guild = GameWorld.MyGuild;

        Assert.Equal(1001, hero.TableID);
        Assert.Equal(1, guild.Level);
        Assert.Equal(1000, guild.Money1);
        Assert.Equal(500, guild.Money3);
        Assert.Equal(5, guild.GetItemCount(4001));
        Assert.Equal(2001, hero.GetEquipItem(e_type_item_sort.sort_weapon).ItemID);
        Assert.Equal(10012, hero.GetSkillByPos(e_type_skill_usePos.pos_attack).SkillID);
        Assert.Equal(10013, hero.GetSkillByPos(e_type_skill_usePos.pos_skill1).SkillID);
        Assert.Equal(1000 + 100, hero.MaxHP);

        // Equipped items are in the bag's lists but cannot be sold.
        Assert.Contains(hero.GetEquipItem(e_type_item_sort.sort_weapon), guild.GetItemListBySortType(e_type_item_sort.sort_weapon));
        Assert.Empty(guild.GetAvaliSellItemListBySortType(e_type_item_sort.sort_weapon));
    }

    // Experience past the level's maximum raises the level, keeps the rest, adds the new level's
    // talent point and the HP growth.
    [Fact]
    public void HeroExpRaisesLevelTalentAndHP()
    {
        if (Sandbox.Enter(this)) return;
        GameHero hero = CreateHero(1001);

        Singleton<ServerHeroManager>.Instance.GainExp(hero.RoleID, 150);

        Assert.Equal(2, hero.Level);
        Assert.Equal(50, hero.CurExp);
        Assert.Equal(3, hero.AllTalent);
        Assert.Equal(3, hero.RemainTalentPoint);
        Assert.Equal(1050 + 100, hero.MaxHP);
    }

    // Guild experience levels the guild up and gives the level's manual reward and a building point.
    [Fact]
    public void GuildExpRaisesLevelManualAndBuildingPoint()
    {
        if (Sandbox.Enter(this)) return;
        CreateHero(1002);
        GameGuild guild = GameWorld.MyGuild;

        Singleton<ServerGuildManager>.Instance.AddValue(ServerGuildManager.Attribute_type.exp, 150);

        Assert.Equal(2, guild.Level);
        Assert.Equal(50, guild.CurExp);
        Assert.Equal(300, guild.MaxExp);
        Assert.Equal(120, guild.CurManual);
        Assert.Equal(2, guild.BuildingPoint);

        // guild_exp's last level is 5: the guild stays there, and its save loads its hero back.
        guild.Level = 5;
        Singleton<ServerGuildManager>.Instance.AddValue(ServerGuildManager.Attribute_type.exp, 999999);
        Assert.Equal(5, guild.Level);
        Singleton<SaveLoad>.Instance.SaveGame();
        Singleton<SaveLoad>.Instance.LoadGame();
        Assert.Single(GameWorld.MyGuild.GetAllHeroList());
    }

    // Selling a stack pays unit price times count and removes it; new items fill the stacks first.
    [Fact]
    public void ItemSellPaysStackPriceAndAddingFillsStacks()
    {
        if (Sandbox.Enter(this)) return;
        CreateHero(1001);
        GameGuild guild = GameWorld.MyGuild;
        C2SItemSell sell = new C2SItemSell();
        sell.deleteIds.Add(guild.GetItemListByItemID(4001)[0].IndexID);

        Singleton<ServerItemManager>.Instance.ProcessItemSell((int)CmdCode.ITEM_SELL, sell);
        Assert.Equal(500 + 5 * 10, guild.Money3);
        Assert.Equal(0, guild.GetItemCount(4001));

        Singleton<ServerItemManager>.Instance.DoAddItemToGuild(4002, 100);
        Assert.Equal(110, guild.GetItemCount(4002));
        Assert.Equal(2, guild.GetItemListByItemID(4002).Count);
    }

    // A talent is locked until the hero's level reaches the skill's next level and its line's
    // previous skill is learnt; learning spends the talent points.
    [Fact]
    public void TalentStateFollowsLevelPointsAndPreviousSkill()
    {
        if (Sandbox.Enter(this)) return;
        GameHero hero = CreateHero(1001);
        hero.InitTalentSkill();
        TalentSkill whirl = hero.GetTalentSkill(10013);
        TalentSkill smash = hero.GetTalentSkill(10014);
        TalentSkill wall = hero.GetTalentSkill(10015);

        Assert.Equal(TalentSkill.TalentSkillState.UnEnoughContidion, whirl.GetTalentState());
        Assert.Equal(TalentSkill.TalentSkillState.Learn, smash.GetTalentState());
        Assert.Same(whirl, wall.GetPreLineSkill());

        C2SHeroSkillLearn learn = new C2SHeroSkillLearn();
        learn.heroMiniId = hero.RoleID;
        learn.skillId = 10014;
        Singleton<ServerSkillManager>.Instance.ProcessSkillLearn((int)CmdCode.HERO_SKILL_LEARN, learn);
        Assert.Equal(TalentSkill.TalentSkillState.LevelUp, smash.GetTalentState());
        Singleton<ServerSkillManager>.Instance.ProcessSkillLearn((int)CmdCode.HERO_SKILL_LEARN, learn);
        Assert.Equal(2, smash.GetCurLevel());
        Assert.Equal(TalentSkill.TalentSkillState.UnEnoughPoint, wall.GetTalentState());

        Singleton<ServerHeroManager>.Instance.GainExp(hero.RoleID, 100);
        Assert.Equal(TalentSkill.TalentSkillState.LevelUp, whirl.GetTalentState());
    }

    // The second raid opens once the first is finished; a raid's rating comes from its time limits.
    [Fact]
    public void RaidOpensAfterPreviousRaidAndRatesByTime()
    {
        if (Sandbox.Enter(this)) return;
        Raid first = Raid.GetRaidByID(101);
        Raid second = Raid.GetRaidByID(102);
        CSVMission table = second.RaidTable;
        TaskObj done = new TaskObj();
        done.pointsid = 101;

        first.update(done);
        Assert.False(second.CheckCondition(table.req_type2, table.req_data2, table.req_count2));
        done.allFinishedTimes = 1;
        first.update(done);
        Assert.True(second.CheckCondition(table.req_type2, table.req_data2, table.req_count2));

        Assert.Equal(e_type_RaidRating.Rating_S, ServerTaskManager.GetRating(first, 60));
        Assert.Equal(e_type_RaidRating.Rating_A, ServerTaskManager.GetRating(first, 100));
        Assert.Equal(e_type_RaidRating.Rating_D, ServerTaskManager.GetRating(first, 1000));
    }

    // The bag sorts equipped items first, then by item id from the highest; an item's text names
    // its powers from the power table.
    [Fact]
    public void BagSortPutsEquippedFirstAndItemTextNamesPowers()
    {
        if (Sandbox.Enter(this)) return;
        ActorItem sword = ActorItem.CreateRewardItem(2001, 1);
        sword.RoleID = 1;
        ActorItem potion = ActorItem.CreateRewardItem(4001, 1);
        ActorItem armour = ActorItem.CreateRewardItem(2002, 1);
        List<ActorItem> bag = new List<ActorItem> { armour, potion, sword };

        bag.Sort(eItemSortFilter.Equip | eItemSortFilter.ItemID);

        Assert.Equal(new[] { 2001, 4001, 2002 }, bag.ConvertAll(_item => _item.ItemID));
        Assert.Contains("生命+100", armour.GetInfo());
        Assert.Equal("生命-5", Power.GetPowerMsg(104, -5));
    }

    // The market's lists sort as its rank buttons ask: by fight value from the highest, equipment before the rest.
    [Fact]
    public void MarketGoodsSortByFightValueFromTheHighest()
    {
        if (Sandbox.Enter(this)) return;
        List<Goods> goods = new List<Goods>();
        foreach (int[] item in new[] { new[] { 2001, 1 }, new[] { 4001, 0 }, new[] { 2001, 3 }, new[] { 2001, 2 } })
            goods.Add(Goods.CreateGoods(new Proto_JavaNet.Goods { goodsCount = 1, money1 = 10, goodsItem = new Proto_JavaNet.Item { modelId = item[0], inlayCount = item[1] } }));

        ExchangeGoods.SortSellGoodsList(goods, e_type_ExchangeRank.Rank_fightValue_desc);

        Assert.Equal(new[] { 3, 2, 1, 0 }, goods.ConvertAll(_goods => _goods.Item.GetInlayCount()));
    }
}
