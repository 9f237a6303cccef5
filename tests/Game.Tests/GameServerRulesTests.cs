using Proto_JavaNet;
using UnityEngine;
using Xunit;

// The GameServer stand-in's costs, checks and limits, as the client's screens show them.
public partial class GameServerTests
{
    [Fact]
    public void HeroRecruitTrainingBreakthroughAndSoulsCostAndStopAtTheData()
    {
        if (Sandbox.Enter(this)) return;
        Login("payer");
        GameGuild guild = GameWorld.MyGuild;
        GameHero hero = guild.GetAllHeroList()[0];
        bool listed = false, recruited = false;
        Singleton<MsgHandler>.Instance.HeroGetFixRecruitList += () => listed = true;
        Singleton<MsgHandler>.Instance.HeroFixRecruitResult += () => recruited = true;
        CClientSendMessage.SendHeroFixRecruitList();
        Pump(() => listed);
        int gold = guild.Money1_2;
        CClientSendMessage.SendHeroFixRecruit(GameWorld.gUICacheHero.TableID);
        Pump(() => recruited);
        Assert.Equal(2, guild.GetAllHeroList().Count);
        Assert.Equal(gold - GameWorld.gUICacheHero.GetFixRecruitMoney(), guild.Money1_2);

        bool trained = false;
        Singleton<MsgHandler>.Instance.HeroTrainingStartResult += list => trained = true;
        int money1 = guild.Money1;
        CClientSendMessage.SendHeroTrainingStart(hero);
        Pump(() => trained);
        CClientSendMessage.SendHeroTrainingSave(hero);
        Pump(() => hero.TrainingCount == 1);    // from HERO_UPDATE
        Assert.Equal(money1 - SettingManager.TRAINING_MONEY.money_value, guild.Money1);
        CClientSendMessage.SendHeroTrainingReset(hero);
        Pump(() => hero.TrainingCount == 0);
        Assert.Equal(money1 - SettingManager.TRAINING_MONEY.money_value - SettingManager.TRAINING_RESET_MONEY.money_value, guild.Money1);
        Refused(() => CClientSendMessage.SendHeroTrainingReset(hero), "角色尚未鍛鍊，無法重置");

        int soul = CSVHero.GetHero(hero.TableID, (int)hero.Grade).soul;
        Refused(() => CClientSendMessage.SendHeroUpGrade(hero), "英灵不足");
        CClientSendMessage.SendCheatCode_AddItem(soul, hero.GetAdvanceSprite() - hero.GetCurSprite());
        Pump(() => hero.GetCurSprite() == hero.GetAdvanceSprite());
        CClientSendMessage.SendHeroUpGrade(hero);
        Pump(() => hero.Grade == e_type_heroGrade.Grade_C);
        Assert.Equal(0, hero.GetCurSprite());
        Refused(() => CClientSendMessage.SendHeroUpGrade(hero), "已达到最高品阶");    // hero.txt ends at Grade_C

        ExchangeSoulData souls = null;
        bool exchanged = false;
        Singleton<MsgHandler>.Instance.EnterHeroExchangeSoulResult += data => souls = data;
        Singleton<MsgHandler>.Instance.SoulExchangeResult += () => exchanged = true;
        CClientSendMessage.SendEnterHeroExchangeSoul();
        Pump(() => souls != null);
        ExchangeObject offer = souls.ExchangeObjList[0];
        int money3 = guild.Money3, items = guild.GetItemCount(offer.Item.ItemID);
        CClientSendMessage.SendSoulExchange(offer);
        Pump(() => exchanged && guild.GetItemCount(offer.Item.ItemID) == items + offer.Item.Count);
        Assert.Equal(money3 - offer.Money3, guild.Money3);
    }

    [Fact]
    public void ItemIntensifyAndComposeTakeTheirCostsAndMaterials()
    {
        if (Sandbox.Enter(this)) return;
        Login("forger");
        GameGuild guild = GameWorld.MyGuild;
        ActorItem sword = guild.GetItemListByRoleId(guild.GetAllHeroList()[0].RoleID).Find(i => i.isWeapon());
        Assert.InRange(sword.IntensUpRandomValue, 60, 100);    // each level grows by it
        int intensified = 0, money3 = guild.Money3, price = sword.GetIntensifyPrice();
        Singleton<MsgHandler>.Instance.ItemIntensifyResult += () => intensified++;
        CClientSendMessage.SendItemIntensify(sword);
        Pump(() => intensified == 1);
        Assert.Equal(1, sword.GetIntensifyCount());
        Assert.Equal(money3 - price, guild.Money3);
        CClientSendMessage.SendItemIntensifyOneKey(sword);
        Pump(() => intensified == 2);
        Assert.Equal(3, sword.GetIntensifyCount());    // item_upgrade's last level
        Refused(() => CClientSendMessage.SendItemIntensify(sword), "已强化到最高等级");

        bool composed = false;
        Singleton<MsgHandler>.Instance.ItemComposeResult += () => composed = true;
        ComposeData compose = ComposeData.GetGuildComposeItemList()[0];
        compose.initDefautSelection(guild);
        int money1 = guild.Money1, stones = guild.GetItemCount(compose.NeedItemList[1].ItemID);
        CClientSendMessage.SendGuildItemCompose(compose);
        Pump(() => composed && guild.GetItemCount(compose.ComposeItem.ItemID) == 1);
        Assert.Null(guild.GetItem(sword.IndexID));
        Assert.Equal(stones - compose.NeedItemList[1].Count, guild.GetItemCount(compose.NeedItemList[1].ItemID));
        Assert.Equal(money1 - compose.NeedMoney1, guild.Money1);
        compose.initDefautSelection(guild);
        Refused(() => CClientSendMessage.SendGuildItemCompose(compose), "合成素材不足");
    }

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
        Assert.True(Raid.GetRaidByID(101).isCanAccepted);
        Assert.False(Raid.GetRaidByID(102).isCanAccepted);    // after 101

        bool built = false;
        Singleton<MsgHandler>.Instance.BuildingUpgradeResult += () => built = true;
        Refused(() => CClientSendMessage.SendGuildBuildingBuild(1, 20002), "门派等级不足");
        Refused(() => CClientSendMessage.SendGuildBuildingBuild(2, 20001), "建造位置未开放");
        CClientSendMessage.SendGuildBuildingBuild(1, 20001);
        Pump(() => built);
        Assert.Equal(0, guild.BuildingPoint);
        Refused(() => CClientSendMessage.SendGuildBuildingUpgrade(1), "建筑点数不足");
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

    // A request the server refuses: the common result's message is shown.
    static void Refused(Action iSend, string iMessage)
    {
        if (GameWorld.uiRoot == null)
            GameWorld.uiRoot = new GameObject("UI Root");
        iSend();
        Pump(() => UnityEngine.Object.FindObjectsOfType<UILabel>().Any(l => l.text.Contains(iMessage)));
    }
}
