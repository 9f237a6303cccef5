using UnityEngine;
using Xunit;
using static Sandbox;
using Object = UnityEngine.Object;

// The guild's NPC screens online, each touched as the player touches it: the guild controller's own
// SwitchViewByGuildNpcOrMenu (what the unwritten guild scene's NPCs call).
public partial class StartTests
{
    [Fact]
    public void SoulAndHeroSearchShowWhatTheServerSentAndSendTheirRequests()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline();
        UIHeroSoulMainHandler soul = Touch<UIHeroSoulMainHandler>(eUIView.Soul);
        UIHeroSoulItemHandler[] offers = soul.hdlItemGrid.grid.GetComponentsInChildren<UIHeroSoulItemHandler>();
        Assert.Equal(ExchangeSoulData.curExchangeSoulData.ExchangeObjList.Count, offers.Length);
        Assert.Equal(ExchangeSoulData.curExchangeSoulData.HeroList.Count, soul.hdlSoulGrid.grid.GetComponentsInChildren<UIHeroSoulHandler>().Length);
        bool exchanged = false;
        Singleton<MsgHandler>.Instance.SoulExchangeResult += () => exchanged = true;
        Click(offers.First(o => o.btn.GetComponent<UIButton>().isEnabled).btn);
        RunUntil(() => exchanged);

        // The library then reads no cache of the soul screen's, and closes from its first tab.
        Click(Touch<UIItemLibraryMainHandler>(eUIView.ItemLibrary).btnClose);

        UIHeroQuestHandler quest = Touch<UIHeroQuestHandler>(eUIView.HeroQuest);
        Assert.True(quest.panelQuestMap.gameObject.activeSelf);
        quest.OnClickSearch(1);    // the touch on the world map's area 1
        RunUntil(() => quest.panelQueseGetHero.gameObject.activeSelf);
        Assert.NotEqual("", quest.panelQueseGetHero.labHeroName.text);
        Assert.Equal(2, GameWorld.MyGuild.GetAllHeroList().Count);
        Assert.Empty(mErrors);
    }

    [Fact]
    public void FixedRecruitNpcIsTouchedAgainAfterClosingAndAfterTheRecruit()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline();
        UIHeroFixRecruitHandler recruit = Touch<UIHeroFixRecruitHandler>(eUIView.HeroFixRecruit);
        string name = recruit.labHeroName.text;
        Click(recruit.btnClose);
        RunUntil(() => GameWorld.gUICacheHero != null);    // back home, the guild asks for the offer again
        recruit = Touch<UIHeroFixRecruitHandler>(eUIView.HeroFixRecruit);
        Assert.Equal(name, recruit.labHeroName.text);

        Click(recruit.btnRecruit);
        UIHeroQuestGetHeroHandler got = Touch<UIHeroQuestGetHeroHandler>(eUIView.None);
        Assert.Equal(name, got.labHeroName.text);
        Click(got.btnClose);
        RunUntil(() => Object.FindObjectOfType<UIGuildMainHandler>() != null);    // home, not the spent offer
        Assert.Equal(2, GameWorld.MyGuild.GetAllHeroList().Count);
        Assert.Empty(mErrors);

        // Nothing is left on offer: the screen says so and goes home.
        Object.FindObjectOfType<UIGuildController>().SendMessage("SwitchViewByGuildNpcOrMenu", eUIView.HeroFixRecruit);
        RunUntil(() => mErrors.Count > 0 && Object.FindObjectOfType<UIGuildMainHandler>() != null);
        Assert.Equal("Error: 固定招募英雄数据错误", Assert.Single(mErrors));

        // The hero search after it is a search, not the recruit's result; its hero is seen in the list, with nothing cached.
        UIHeroQuestHandler quest = Touch<UIHeroQuestHandler>(eUIView.HeroQuest);
        Assert.True(quest.panelQuestMap.gameObject.activeSelf);
        quest.OnClickSearch(1);
        RunUntil(() => quest.panelQueseGetHero.gameObject.activeSelf);
        EngineHost.Frame();
        Click(quest.panelQueseGetHero.btnSee);
        WaitFor<UIHeroListHandler>();
        Assert.Single(mErrors);
    }

    // See after the fixed recruit, then Close: the search comes back with no data of its own, asks for it and searches.
    [Fact]
    public void SearchBackFromTheFixedRecruitsHeroAsksForItsDataAndSearches()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline();
        Click(Touch<UIHeroFixRecruitHandler>(eUIView.HeroFixRecruit).btnRecruit);
        Click(Touch<UIHeroQuestGetHeroHandler>(eUIView.None).btnSee);
        Click(WaitFor<UIHeroListHandler>().btnClose);
        UIHeroQuestHandler quest = WaitFor<UIHeroQuestHandler>();
        RunUntil(() => quest.panelQuestMap.gameObject.activeSelf);
        quest.OnClickSearch(1);
        RunUntil(() => quest.panelQueseGetHero.gameObject.activeSelf);
        Assert.Empty(mErrors);
    }

    [Fact]
    public void HeroListShowsTheHeroWhoseCellIsTouched()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline();
        Click(Touch<UIHeroFixRecruitHandler>(eUIView.HeroFixRecruit).btnRecruit);
        Touch<UIHeroQuestGetHeroHandler>(eUIView.None);
        UIHeroListInfoHandler list = Touch<UIHeroListInfoHandler>(eUIView.HeroList);
        Transform cells = list.panelScrollView.grid.transform;
        RunUntil(() => cells.childCount == 2);
        GameHero second = GameWorld.MyGuild.GetAllHeroList()[1];
        Assert.NotEqual(GameWorld.MyGuild.GetAllHeroList()[0].GetName(), second.GetName());
        Click(cells.GetChild(1).GetComponent<UIHeroListCell>().btnCell);
        RunUntil(() => list.labSelectName.text == second.GetName());
        Assert.Equal("Icon_Item_3", list.panelEquipWeapon.sprIcon.spriteName);    // his own weapon's icon
    }

    // No format on the name's label (a placeholder): the info lists the name's parts, the name among them.
    [Fact]
    public void BagItemInfoNamesTheItem()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline();
        UIItemLibraryMainHandler bag = Touch<UIItemLibraryMainHandler>(eUIView.ItemLibrary);
        Click(bag.UIScrollViewHandler.grid.GetComponentsInChildren<UIItemCellInStorageHandler>().First(c => c.labText.text == "5").toggle);
        Assert.EndsWith("生命药水", bag.UIDialogItemInfoHandler.labName.text);
    }

    // HeroGrow's skill dialog (its icons' toggles turn each other while one changes): a talent of the tree is learned and
    // upgraded from its detail, each level paid and a point spent, then the reset gives the points back.
    [Fact]
    public void HeroSkillIsLearnedUpgradedAndResetFromHeroGrow()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline();
        Click(Touch<UIHeroListInfoHandler>(eUIView.HeroList).btnHeroPlus);
        UIHeroGrowMainHandler grow = WaitFor<UIHeroGrowMainHandler>();
        EngineHost.Frame();
        Click(grow.btnSkill.btn);
        UIHeroSkillMainHandler skills = grow.dialogSkill;
        Assert.True(skills.gameObject.activeSelf);
        GameHero hero = GameWorld.MyGuild.GetAllHeroList()[0];
        TalentSkill smash = hero.GetTalentSkill(10014);
        Assert.Equal("2", skills.labCount.text);
        int silver = GameWorld.MyGuild.Money3;

        Click(skills.handlerSkillTree.grid.transform.GetChild(smash.Position - 1).GetComponent<UIHeroSkillTreeCellHandler>().toggle);
        Assert.Equal(smash.GetName(), skills.handlerSkillDetail.labName.text);
        Click(skills.handlerSkillDetail.btnConfirm);
        RunUntil(() => smash.GetCurLevel() == 1 && skills.labCount.text == "1");
        Assert.Equal("-100", skills.handlerSkillDetail.labMoney.text);    // what the upgrade takes
        Click(skills.handlerSkillDetail.btnConfirm);
        RunUntil(() => smash.GetCurLevel() == 2 && skills.labCount.text == "0");
        Assert.Equal(silver - 50 - 100, GameWorld.MyGuild.Money3);
        Click(skills.handlerSkillTree.grid.transform.GetChild(hero.GetTalentSkill(10015).Position - 1).GetComponent<UIHeroSkillTreeCellHandler>().toggle);
        Assert.Equal("技能点不足", skills.handlerSkillDetail.labInfoExtend.text);
        Assert.False(skills.handlerSkillDetail.btnConfirm.gameObject.activeInHierarchy);

        Click(skills.btnReset);
        Click(skills.handlerSkillReset.btnConfirm);
        RunUntil(() => skills.labCount.text == "2");
        Assert.Equal(0, smash.GetCurLevel());

        // The advance, with a soul more than it takes, shows the souls left.
        int left = hero.GetCurSprite() + 1;
        CClientSendMessage.SendCheatCode_AddItem(hero.TableHero.soul, hero.GetAdvanceSprite() + 1);
        RunUntil(() => hero.GetCurSprite() == hero.GetAdvanceSprite() + left);
        bool advanced = false;
        MsgHandler.Instance.HeroUpGradeResult += () => advanced = true;
        Click(grow.btnAdvanced.btn);
        Click(grow.dialogAdvanced.btnConfirm);
        RunUntil(() => advanced);
        Assert.Equal(left, hero.GetCurSprite());
        Assert.Equal(left.ToString(), grow.handlerHeroInfo.labSpriteCur.text);

        // The god's bar fills by the share of its level's own elite: 10 of level 2's 20 (30 in all, 10 of them level 1's).
        hero.GodhoodLevel = 2;
        hero.GodhoodElite = 20;
        Click(grow.btnGod.btn);
        RunUntil(() => grow.dialogGod.GetComponentInChildren<UIHeroGodhoodHandler>() != null);
        Assert.Equal(0.5f, grow.dialogGod.GetComponentInChildren<UIHeroGodhoodHandler>().sprGodhoodBg.fillAmount);
        Assert.Empty(mErrors);
    }

    [Fact]
    public void ShopSellsAtItsPriceRefusesWithoutMoneyAndCloses()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline();
        UIShopMainHandler shop = Touch<UIShopMainHandler>(eUIView.Shop);
        RunUntil(() => shop.hScroll.grid.GetComponentsInChildren<UIShopCellHandler>().Length == CSVShop.CSVDataBase_Shops.Count);
        UIShopCellHandler[] cells = shop.hScroll.grid.GetComponentsInChildren<UIShopCellHandler>();
        UIShopCellHandler potion = cells.First(c => c.labName.text == "生命药水");
        Assert.Equal("10", potion.labPrice.text);
        int gold = GameWorld.MyGuild.Money1_2, potions = Count(4001);

        Click(potion.btnBuy);
        Click(shop.hdlDialog.btnAdd);
        Assert.Equal("10", shop.hdlDialog.labPrice.text);
        Assert.Equal("20", shop.hdlDialog.labTotalPrice.text);
        Click(shop.hdlDialog.btnBuy);
        RunUntil(() => Count(4001) == potions + 2 && GameWorld.MyGuild.Money1_2 == gold - 20);

        Click(cells.First(c => c.labPrice.text == "2000").btnBuy);    // more gold than the guild has
        Click(shop.hdlDialog.btnBuy);
        RunUntil(() => Object.FindObjectOfType<UIMessageShortHandler>() != null);
        Assert.Contains("金钱不足", Object.FindObjectOfType<UIMessageShortHandler>().labContent.text);

        Click(shop.btnClose);
        RunUntil(() => Object.FindObjectOfType<UIGuildMainHandler>() != null);
        Assert.True(shop == null);
    }

    [Fact]
    public void RaidInfoShowsEachRaidsOwnRewardsWithTheirAmounts()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline();
        UIRaidMainHandler raid = Touch<UIRaidMainHandler>(eUIView.Raid);
        RunUntil(() => raid.GetComponentsInChildren<UIRaidScrollCellHandler>().Count(c => c.labName.text != "") >= 2);
        Assert.Equal(new[] { "生命药水x2" }, Rewards(raid, "史莱姆之森"));
        Assert.Equal(new[] { "生命药水x2", "强化石x3" }, Rewards(raid, "史莱姆巢穴"));
    }

    [Fact]
    public void ComposeShowsItsMaterialsAndBuysOneFromItsInfo()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline();
        UIItemCompositeMainHandler compose = Touch<UIItemCompositeMainHandler>(eUIView.ItemComposite);
        Click(compose.UIScrollViewHandler.grid.GetComponentInChildren<UIItemIconHandler>().toggle);
        ComposeData data = ComposeData.GetGuildComposeItemList()[0];
        ActorItem stone = data.NeedItemList[1];
        UIIconHandler stuff = compose.UICompositeInfoHandler.hdlItemStuff[1];
        Assert.Equal(Count(stone.ItemID) + "/" + stone.Count, stuff.labText.text);
        Assert.Equal(data.NeedMoney1.ToString(), compose.UICompositeInfoHandler.hdlItemStuff[2].labText.text);
        Click(compose.UICompositeInfoHandler.hdlItemStuff[2].btn);    // the money's slot holds no item to show

        int stones = Count(stone.ItemID);
        Click(stuff.btn);
        Assert.True(compose.UIItemStuffInfoHandler.gameObject.activeSelf);
        Click(compose.UIItemStuffInfoHandler.btnConfirm);
        RunUntil(() => Count(stone.ItemID) == stones + 1 && !compose.UIItemStuffInfoHandler.gameObject.activeSelf);
        Assert.Empty(mErrors);
    }

    // A new guild has one building point: the build takes it, the upgrade is refused with the server's text.
    [Fact]
    public void GuildBuildingIsBuiltFromItsSlotRefusedAnUpgradeAndRemoved()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline();
        UISkillMainHandler skills = Touch<UISkillMainHandler>(eUIView.GuildSkill);
        UISkillIconHandler slot = skills.GetComponentsInChildren<UISkillIconHandler>().Single(i => i.positon == 1);
        Assert.Equal("可建造", slot.labText.text);
        Click(slot.btn);
        UISkillInfoHandler cell = skills.hSkillScroll.grid.GetComponentInChildren<UISkillInfoHandler>();
        Assert.True(cell.gameObject.activeInHierarchy);
        Click(cell.btnBuild);
        RunUntil(() => GameWorld.MyGuild.GetSkillByPos(1) != null && slot.labText.text == "");
        Assert.Equal("0", skills.labCount.text);

        Click(slot.btn);
        Click(skills.hSkillInfo.btnUpgrade);
        RunUntil(() => Object.FindObjectOfType<UIMessageShortHandler>() != null);
        Assert.Contains("建筑点数不足", Object.FindObjectOfType<UIMessageShortHandler>().labContent.text);
        Click(skills.hSkillInfo.btnRemove);
        RunUntil(() => GameWorld.MyGuild.GetSkillByPos(1) == null && slot.labText.text == "可建造");
    }

    [Fact]
    public void BagShowsAnEquippedItemsInfoWithoutItsSaleButton()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline();
        UIItemLibraryMainHandler bag = Touch<UIItemLibraryMainHandler>(eUIView.ItemLibrary);
        UIItemInfoDialogHandler info = bag.UIDialogItemInfoHandler;
        ActorItem worn = GameWorld.MyGuild.ItemList.Values.First(i => i.GetItemSite() == e_type_item_pos.ITEM_POS_TYPE_ROLE);
        Click(bag.UIScrollViewHandler.CellList[worn].toggle);
        Assert.True(info.gameObject.activeInHierarchy);
        Assert.False(info.btnConfirm.gameObject.activeInHierarchy);

        ActorItem loose = GameWorld.MyGuild.ItemList.Values.First(i => i.GetItemSite() != e_type_item_pos.ITEM_POS_TYPE_ROLE);
        Click(bag.UIScrollViewHandler.CellList[loose].toggle);
        Assert.True(info.btnConfirm.gameObject.activeInHierarchy);
    }

    // The inlay screen (its gem cells' toggles hold the prefab's one delegate): the red gem goes into the 精钢剑's free slot,
    // and the blue one, of another power, takes its place by the repick, which gives the red one back.
    [Fact]
    public void GemIsInlaidThenTakenOutByTheRepick()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline();
        foreach (int id in new[] { 2004, 4003, 4004 })
            CClientSendMessage.SendCheatCode_AddItem(id, 1);
        RunUntil(() => Count(4004) == 1);
        UIItemInlayMainHandler inlay = Touch<UIItemInlayMainHandler>(eUIView.ItemInlay);
        Click(inlay.UITabGradeHandler.tabC);
        ActorItem sword = GameWorld.MyGuild.ItemList.Values.First(i => i.ItemID == 2004);
        Click(inlay.UIScrollViewHandler.CellList[sword].toggle);
        UIItemInlayDialogHandler dialog = inlay.UIDialogInlayHandler;
        RunUntil(() => dialog.gameObject.activeSelf);
        foreach (int gem in new[] { 4003, 4004 })
        {
            Click(dialog.UIScrollViewHandler.grid.GetComponentInChildren<UIItemInlayCellInGemHandler>().toggle);
            Click(dialog.btnInlay);
            RunUntil(() => Count(gem) == 0 && sword.InlayPowerID == CSVItem.GetItem(gem).power1);
        }
        Assert.Equal(1, Count(4003));
        Assert.Equal(1, sword.GetInlayCount());
        Assert.Empty(mErrors);
    }

    // HeroGrow's own inlay (its item dialog's gem cells hold the prefab's one delegate too): a gem goes into the worn sword.
    [Fact]
    public void GemIsInlaidFromHeroGrowIntoTheWornSword()
    {
        if (Sandbox.Enter(this)) return;
        EnterWorldOnline();
        foreach (int id in new[] { 2004, 4003 })
            CClientSendMessage.SendCheatCode_AddItem(id, 1);
        RunUntil(() => Count(4003) == 1);
        ActorItem sword = GameWorld.MyGuild.ItemList.Values.First(i => i.ItemID == 2004);
        CClientSendMessage.SendItemEquip(sword, GameWorld.MyGuild.GetAllHeroList()[0]);
        RunUntil(() => sword.GetItemSite() == e_type_item_pos.ITEM_POS_TYPE_ROLE);
        Click(Touch<UIHeroListInfoHandler>(eUIView.HeroList).btnHeroPlus);
        UIHeroGrowMainHandler grow = WaitFor<UIHeroGrowMainHandler>();
        EngineHost.Frame();
        Click(grow.btnItem.btn);
        UIHeroItemGrowHandler items = grow.dialogItem;
        Click(items.btnInlay);
        Click(items.handlerWeapon.btn);
        RunUntil(() => items.dialogInlay.gameObject.activeSelf);
        Click(items.dialogInlay.UIScrollViewHandler.grid.GetComponentInChildren<UIItemInlayCellInGemHandler>().toggle);
        Click(items.dialogInlay.btnInlay);
        RunUntil(() => Count(4003) == 0 && sword.GetInlayCount() == 1);
        Assert.Empty(mErrors);
    }

    static string[] Rewards(UIRaidMainHandler iRaid, string iName)
    {
        iRaid.GetComponentsInChildren<UIRaidScrollCellHandler>().First(c => c.labName.text == iName).toggle.value = true;
        EngineHost.Frame();
        return iRaid.handleRaidInfo.handleRewardGrid.grid.GetComponentsInChildren<UILabel>().Where(l => l.name == "labItem").Select(l => l.text).ToArray();
    }

    static int Count(int iItemId)
    {
        return GameWorld.MyGuild.ItemList.Values.Where(i => i.ItemID == iItemId).Sum(i => i.Count);
    }

    // The touch on the guild's NPC for that view (None: none, the screen comes of itself), then the screen once started.
    static T Touch<T>(eUIView iView) where T : Object
    {
        if (iView != eUIView.None)
            Object.FindObjectOfType<UIGuildController>().SendMessage("SwitchViewByGuildNpcOrMenu", iView);
        T screen = WaitFor<T>();
        EngineHost.Frame();
        return screen;
    }
}
