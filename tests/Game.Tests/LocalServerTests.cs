/*
 * Checks the client in local mode, where no socket is used: each test boots the client with
 * NetworkTests.BootLocal, clicks through the login screen and creates the first offered hero. It
 * then sends requests with CClientSendMessage and waits with NetworkTests.RunUntil, asserting it
 * returns true. Join adds a second hero by calling the local server's managers directly, with no
 * message round trip.
 */
using UnityEngine;
using Xunit;

// Local mode: the client boots with setup.xml local="true" and creates its hero; CClientSendMessage hands each
// request to LocalServer, whose Server*Manager classes answer through the client's receive queue.
public class LocalServerTests
{
    [Fact]
    public void FightHeroTakesTheFirstPlace()
    {
        if (Sandbox.Enter(this)) return;
        GameHero captain = BootWithHero();
        GameHero mate = Join();
        bool done = false;
        Singleton<MsgHandler>.Instance.HeroFightPosResult += () => done = true;
        // Placing the second hero in position 1 must move the captain, who held that position, to
        // position 2.
        CClientSendMessage.SendHeroFightPos(mate.RoleID, e_type_fight_hero_pos.pos_1);
        Assert.True(NetworkTests.RunUntil(() => done));
        Assert.Equal(mate.RoleID, GameWorld.MyGuild.FightHeroID1);
        Assert.Equal(captain.RoleID, GameWorld.MyGuild.FightHeroID2);    // the two change places
    }

    [Fact]
    public void ItemsEquipComposeCleanNewTagAndSell()
    {
        if (Sandbox.Enter(this)) return;
        GameHero captain = BootWithHero();
        GameHero mate = Join();
        GameGuild guild = GameWorld.MyGuild;
        // Single requires each hero to hold exactly one weapon after creation.
        ActorItem sword = guild.GetItemListByRoleId(captain.RoleID).Single(i => i.SortType == e_type_item_sort.sort_weapon);
        ActorItem bow = guild.GetItemListByRoleId(mate.RoleID).Single(i => i.SortType == e_type_item_sort.sort_weapon);
        int equipped = 0;
        bool composed = false, sold = false;
        Singleton<MsgHandler>.Instance.ItemEquipResult += () => equipped++;
        Singleton<MsgHandler>.Instance.ItemComposeResult += () => composed = true;
        Singleton<MsgHandler>.Instance.ItemSellResult += () => sold = true;
        // The bow moves to the captain. The sword it replaces stays in the bag with RoleID 0, so
        // the one-key equip for the mate can pick it up.
        CClientSendMessage.SendItemEquip(bow, captain);
        Assert.True(NetworkTests.RunUntil(() => equipped == 1));
        Assert.Equal(captain.RoleID, bow.RoleID);
        Assert.Equal(0, sword.RoleID);    // the weapon it held comes off
        CClientSendMessage.SendItemEquipOneKey(mate);
        Assert.True(NetworkTests.RunUntil(() => equipped == 2));
        Assert.Equal(mate.RoleID, sword.RoleID);    // the free weapon goes to the hero without one

        // The guild shop's first recipe, with the weapon it needs chosen as the screen does.
        ComposeData recipe = ComposeData.GetGuildComposeItemList()[0];
        // initDefautSelection chooses the recipe's inputs as the screen would. The sword's removal
        // after composing shows it was among them.
        recipe.initDefautSelection(guild);
        int money1 = guild.Money1;
        // Money is set one below the need, for example 99 when 100 is needed. The test waits for a
        // label with the refusal text, and the sword must still be in the bag.
        guild.Money1 = recipe.NeedMoney1 - 1;    // short of its gold it is refused, and nothing is taken
        CClientSendMessage.SendGuildItemCompose(recipe);
        Assert.True(NetworkTests.RunUntil(() => UnityEngine.Object.FindObjectsOfType<UILabel>().Any(l => l.text.Contains("金钱不足"))));
        Assert.NotNull(guild.GetItem(sword.IndexID));
        // With money restored, the compose must consume the sword, take exactly NeedMoney1 and add
        // a single made item marked new.
        guild.Money1 = money1;
        CClientSendMessage.SendGuildItemCompose(recipe);
        Assert.True(NetworkTests.RunUntil(() => composed));
        Assert.Null(guild.GetItem(sword.IndexID));
        Assert.Equal(money1 - recipe.NeedMoney1, guild.Money1);
        ActorItem made = guild.ItemList.Values.Single(i => i.ItemID == recipe.ComposeItem.ItemID);
        Assert.True(made.isNew);

        // Clearing the new tag turns isNew false. Selling the made item must remove it and add its
        // GetPrice() to Money3.
        CClientSendMessage.SendItemCleanNewTag(new List<ActorItem> { made });
        Assert.True(NetworkTests.RunUntil(() => !made.isNew));
        int money3 = guild.Money3;
        CClientSendMessage.SendItemSell(made);
        Assert.True(NetworkTests.RunUntil(() => sold));
        Assert.Null(guild.GetItem(made.IndexID));
        Assert.Equal(money3 + made.GetPrice(), guild.Money3);
    }

    [Fact]
    public void SkillLearnSetPositionAndReset()
    {
        if (Sandbox.Enter(this)) return;
        GameHero hero = BootWithHero();
        // Picks the first talent of the hero's table whose skill the hero does not know yet, so
        // learning it gives level 1.
        int skillId = CSVHero_talents.CSVDataBase_Hero_talentss.Values.First(t => t.heroid == hero.TableID && hero.GetSkillById(t.skillid) == null).skillid;
        int talent = hero.RemainTalentPoint;
        bool learnt = false, placed = false, reset = false;
        Singleton<MsgHandler>.Instance.SkillLearnResult += () => learnt = true;
        Singleton<MsgHandler>.Instance.SkillOperateResult += () => placed = true;
        Singleton<MsgHandler>.Instance.SkillResetResult += () => reset = true;
        CClientSendMessage.SendSkillLearn(hero, skillId);
        Assert.True(NetworkTests.RunUntil(() => learnt));
        Assert.Equal(1, hero.GetSkillById(skillId).BaseLevel);
        Assert.Equal(talent - 1, hero.RemainTalentPoint);

        // The skill in slot 1 is kept, so after the reset the slot can be checked to hold it
        // again.
        ActorSkill first = hero.GetSkillByPos(e_type_skill_usePos.pos_skill1);
        CClientSendMessage.SendSkillOperate(hero, e_type_skill_usePos.pos_skill1, skillId);
        Assert.True(NetworkTests.RunUntil(() => placed));
        Assert.Equal(skillId, hero.GetSkillByPos(e_type_skill_usePos.pos_skill1).SkillID);

        // Reset must forget the learnt skill, restore slot 1 and refund the talent point.
        CClientSendMessage.SendSkillReset(hero);
        Assert.True(NetworkTests.RunUntil(() => reset));
        Assert.Null(hero.GetSkillById(skillId));
        Assert.Equal(first.SkillID, hero.GetSkillByPos(e_type_skill_usePos.pos_skill1).SkillID);
        Assert.Equal(talent, hero.RemainTalentPoint);
    }

    [Fact]
    public void TaskListOpensOnlyRaidsWhoseConditionsHold()
    {
        if (Sandbox.Enter(this)) return;
        BootWithHero();
        List<Raid> raids = null;
        Singleton<MsgHandler>.Instance.RaidListResult += list => raids = list;
        CClientSendMessage.SendGetRaidList();
        Assert.True(NetworkTests.RunUntil(() => raids != null));
        // The first raid can be accepted, and at least one other raid cannot.
        Assert.True(raids[0].isCanAccepted);
        Assert.Contains(raids, r => !r.isCanAccepted);    // a raid that needs the first one done
    }

    // Boots the client, goes to hero creation and creates the first hero offered, as the player does.
    static GameHero BootWithHero()
    {
        NetworkTests.BootLocal();
        // Sends OnClick to the button, as a click on it would.
        UnityEngine.Object.FindObjectOfType<UILoginHandler>().btnPushAnyKey.SendMessage("OnClick");
        // Waits until the hero-creation screen exists and no state transition is running, so the
        // create request is not lost mid-transition.
        Assert.True(NetworkTests.RunUntil(() => UnityEngine.Object.FindObjectOfType<UICreateHeroHandler>() != null && !StateTransform.IsTransform));
        CClientSendMessage.SendCreateRole((uint)HeroCreateData.GetHeroCreateList()[0].HeroId);
        // Creation ends in the world state, and the guild must hold exactly one hero.
        Assert.True(NetworkTests.RunUntil(() => Singleton<StateManager>.Instance.GetStateType() == StateManager.StateDefine.STATE_WORLD && !StateTransform.IsTransform));
        return GameWorld.MyGuild.GetAllHeroList().Single();
    }

    // The second hero offered joins the guild as the local server adds one (after the raid that brings a companion).
    static GameHero Join()
    {
        // The second offered hero is created and added through the local server's managers. No
        // request is sent, so no MsgHandler event fires.
        GameHero hero = Singleton<ServerHeroManager>.Instance.CreateHero(HeroCreateData.GetHeroCreateList()[1].HeroId);
        Singleton<ServerGuildManager>.Instance.AddNewHeroToGuild(hero);
        return hero;
    }
}
