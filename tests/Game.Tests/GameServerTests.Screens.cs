using Proto_JavaNet;
using UnityEngine;
using Xunit;
using static Sandbox;
using Object = UnityEngine.Object;

// Screens that show what the server holds for the player, opened as the game opens them (UIManager.SwitcView), the
// town's stall: started from its screen, and another player's found nearby and bought from, and the town's team.
public partial class GameServerTests
{
    // A friend's captain is not known (FriendInfo carries no hero): the row shows without his icon, and its button deletes a
    // friend from the friends' tab and unblocks one from the block tab.
    [Fact]
    public void FriendRowsShowTheLevelDeleteAFriendAndUnblockARival()
    {
        if (Sandbox.Enter(this)) return;
        Login("host");
        using Player friend = new Player(mPort, "guest");
        using Player rival = new Player(mPort, "rival");
        int answered = 0;
        Singleton<MsgHandler>.Instance.AddFriendResult += () => answered++;
        Singleton<MsgHandler>.Instance.ShieldFriendResult += () => answered++;
        CClientSendMessage.SendAddFriend(friend.Id);
        CClientSendMessage.SendShieldFriend(rival.Id);
        Pump(() => answered == 2);
        UIFriendMainHandler friends = Open<UIFriendMainHandler>(eUIView.Friend);
        UIFriendDataController data = Singleton<UIManager>.Instance.GetHandler<UIFriendDataController>();
        Pump(() => Row(friends) != null);
        Assert.Equal(friend.Name, Row(friends).Name.text);
        Assert.Equal("Lv.1", Row(friends).FriendLevel.text);
        Click(Row(friends).BTN_Delete);
        Pump(() => data.GetFriendList().Count == 0 && Row(friends) == null);

        friends.BTN_BlockFriendList.toggle.value = true;
        Assert.Equal(rival.Name, Row(friends).Name.text);
        Click(Row(friends).BTN_Delete);
        Pump(() => data.GetBlockList().Count == 0 && Row(friends) == null);
    }

    static UIFriend_Cell_Info Row(UIFriendMainHandler iFriends)
    {
        return iFriends.UIFriendInfo_Scroll.grid.GetComponentInChildren<UIFriend_Cell_Info>();
    }

    // A new guild has no VIP (it comes with an activation code), so the bag offers nothing for sale: the stall starts empty.
    [Fact]
    public void StallStartedShowsItsStopAndRecordButtons()
    {
        if (Sandbox.Enter(this)) return;
        Login("seller");
        EnterCity();
        Assert.True(GameWorld.MyGuild.VIPLevel < Stall.EnableStartStallVipLevel());
        Singleton<UIManager>.Instance.GetHandler<UITownDataController>().SetStallType(UITownStallHandler.eStallType.SELF);
        UITownStallHandler stall = Open<UITownStallHandler>(eUIView.Town_Stall);
        Assert.False(stall.BTN_StopToSale.btn.gameObject.activeSelf);
        stall.UI_Stall_Name_Input.value = "Potions";
        Click(stall.BTN_StartToSale.btn);
        Pump(() => GameWorld.MyGuild.IsShop && stall.BTN_StopToSale.btn.gameObject.activeSelf);    // the start's result finds the stall up
        Assert.Equal("Potions", GameWorld.MyGuild.shop_name);    // the stall's name as the server tells it
        Assert.True(stall.BTN_SalesRecord.gameObject.activeSelf);
        Assert.False(stall.BTN_StartToSale.btn.gameObject.activeSelf);
    }

    [Fact]
    public void NearbyStallIsFoundAndBoughtFrom()
    {
        if (Sandbox.Enter(this)) return;
        Login("buyer");
        using Player other = new Player(mPort, "vendor");
        other.Send(CmdCode.ITEM_STROE_LIST, new C2SItemList { pageIndex = 1, pageSize = 50 });
        Proto_JavaNet.Item potion = other.Expect<S2CItemList>(CmdCode.ITEM_STROE_LIST).items.First(i => i.modelId == 4001);
        other.Send(CmdCode.SCENE_MAP_ENTER, new C2SEnterMap { mapId = 1, lineId = 1 });
        other.Send(CmdCode.ITEM_STALL_START, new C2SStallStart { name = "Potions", goods = { new StallSubmit { itemId = potion.id, count = 1, money1 = 30 } } });
        Assert.Equal(0, other.Expect<S2CCommontMsg>(CmdCode.COMMON_RESULT).result);
        EnterCity();

        Click(Open<UITownMainHandler>(eUIView.Town).Town_Function_Around);
        UITownAroundHandler around = Object.FindObjectOfType<UITownAroundHandler>();
        Assert.Equal(other.Name, Assert.Single(around.RoleInfo.grid.GetComponentsInChildren<UITownAround_Cell_RoleInfo>()).Label_Name.text);
        UITownAround_Cell_StoreInfo store = Assert.Single(around.StoreInfo.grid.GetComponentsInChildren<UITownAround_Cell_StoreInfo>());
        Assert.Equal(other.Name, store.Label_Name.text);

        int gold = GameWorld.MyGuild.Money1;
        Click(store.UI_Booth);
        Pump(() => Object.FindObjectOfType<UITownStallHandler>() != null);
        EngineHost.Frame();
        UITownStall_Cell_Handler cell = Assert.Single(Object.FindObjectOfType<UITownStallHandler>().UI_Content.grid.GetComponentsInChildren<UITownStall_Cell_Handler>());
        Click(cell.Item_Treasure_Collider);
        Click(cell.UI_Box_Town_Stall_Buy.btnConfirm);
        Pump(() => GameWorld.MyGuild.Money1 == gold - 30 && GameWorld.MyGuild.ItemList.Values.Where(i => i.ItemID == 4001).Sum(i => i.Count) == 6);
        Assert.Equal(1, other.Expect<S2CStallNotice>(CmdCode.ITEM_STALL_BUY_NOTICE).log.count);
    }

    // The team dialog of the nearby screen's player invites; the team screen, from the town's hero button, shows the team,
    // and its member's dialog kicks and hands over the lead.
    [Fact]
    public void TeamDialogInvitesKicksAndHandsTheLeadOver()
    {
        if (Sandbox.Enter(this)) return;
        Login("captain");
        using Player other = new Player(mPort, "mate");
        EnterCity();
        other.Send(CmdCode.SCENE_MAP_ENTER, new C2SEnterMap { mapId = 1, lineId = 1 });
        Pump(() => SceneCity.scene_city.FindGuildByNear(other.Id) != null);
        UITownTeam_Cell_RoleInfo member = InviteAndOpenTeam(other);
        Assert.Equal(other.Name, member.Label_Name.text);
        Click(member.UI_Player);
        Click(Shown<UITown_Global_TeamDialogHandler>().Btn_X3[1].btn);
        Pump(() => SceneCity.scene_city.TeamMemberList.Count == 0 && !member.gameObject.activeSelf);

        Click(InviteAndOpenTeam(other).UI_Player);
        Click(Shown<UITown_Global_TeamDialogHandler>().Btn_X3[2].btn);
        Pump(() => SceneCity.scene_city.TeamLeaderID == other.Id);
    }

    UITownTeam_Cell_RoleInfo InviteAndOpenTeam(Player iOther)
    {
        Click(Open<UITownMainHandler>(eUIView.Town).Town_Function_Around);
        Click(Shown<UITownAroundHandler>().RoleInfo.grid.GetComponentInChildren<UITownAround_Cell_RoleInfo>().UI_Player);
        Click(Shown<UITown_Global_TeamDialogHandler>().Btn_X3[1].btn);
        iOther.Send(CmdCode.GAME_PUSH_MEASSAGE_BOX, new C2SBoxOption { messageId = iOther.Expect<S2CMessageBox>(CmdCode.GAME_PUSH_MEASSAGE_BOX).id, option = 0 });
        Pump(() => SceneCity.scene_city.TeamMemberList.Count == 2 && SceneCity.scene_city.FindGuildByTeam(iOther.Id).IsTeam);
        Click(Open<UITownMainHandler>(eUIView.Town).Heros[0]);
        return Shown<UITownTeamHandler>().OurHeros[1].hdlMember;
    }

    // The market's entry sits on the town's screen; a new guild (VIP 0) buys and orders, and its sale shows the VIP box.
    [Fact]
    public void MarketOpensFromTheTownsScreen()
    {
        if (Sandbox.Enter(this)) return;
        Login("trader");
        EnterCity();
        Click(Open<UITownMainHandler>(eUIView.Town).GetComponent<UITownBusinessOptionHandler>().Town_Business_Buy);
        UITownBusinessHandler market = Shown<UITownBusinessHandler>();
        Assert.Equal(UITownDataController.eBussinessType.BUY, Singleton<UIManager>.Instance.GetHandler<UITownDataController>().bussinessType);
        Assert.True(market.Label_Page_Number.gameObject.activeInHierarchy);
        Click(market.Close);
        Click(Shown<UITownBusinessOptionHandler>().Town_Business_Orders);
        Assert.True(Shown<UITownBusinessHandler>().UI_Search.activeSelf);
        Assert.Equal(UITownDataController.eBussinessType.ORDERS, Singleton<UIManager>.Instance.GetHandler<UITownDataController>().bussinessType);
        Click(Shown<UITownBusinessHandler>().Close);

        Click(Shown<UITownBusinessOptionHandler>().Town_Business_Sale);
        Assert.Equal("Vip等級不足 : 1", Shown<UIMessageDialogHandler>().labContent.text);
        Click(Object.FindObjectOfType<UITownBusinessOptionHandler>().Town_Business_Order);
        Shown<UIItemLibraryMainHandler>();    // the bag, to pick what to order
    }


    void EnterCity()
    {
        bool entered = false;
        Singleton<MsgHandler>.Instance.EnterSceneCityResult += () => entered = true;
        CClientSendMessage.SendEnterCity(1, 1, SceneMapType.NONE);
        Pump(() => entered);
    }

    // A screen as the game switches to it, once started.
    static T Open<T>(eUIView iView) where T : UIHandler
    {
        Singleton<UIManager>.Instance.SwitcView(iView);
        return Shown<T>();
    }

    static T Shown<T>() where T : UIHandler
    {
        Pump(() => Object.FindObjectOfType<T>() != null);
        EngineHost.Frame();
        return Object.FindObjectOfType<T>();
    }
}
