/*
 * Builds every client-to-server request from game objects and routes it through one Send. Each
 * public method fills a protocol message, usually copying ids such as RoleID, IndexID, GlobalID or
 * MailId from the objects passed in. It then passes the message to Send with its command code.
 * Send handles it in-process through LocalServer when SettingManager.Local is set, and over the
 * network otherwise. The class has no state and reads no replies; results come back through
 * whatever handles the server's responses.
 */
using System.Collections.Generic;
using UnityEngine;
using Proto_JavaNet;

/// <summary>
/// 客户端发给服务器的消息; 单机时交给LocalServer
/// </summary>
public class CClientSendMessage
{
    /// <summary>
    /// The single exit for all requests. In local mode the command code goes to LocalServer.Process
    /// as an int and the network is never used. A new request should call this rather than
    /// CNetManager directly, or local mode would not see it.
    /// </summary>
    public static void Send(CmdCode cmd, object msg)
    {
        if (SettingManager.Local)
        {
            LocalServer.Process((int)cmd, msg);
            return;
        }
        CNetManager.Send(cmd, msg);
    }

    /// <summary>
    /// Maps items to their IndexID in list order, keeping any repeats. An empty list gives an empty
    /// id list, and a null list throws at Count.
    /// </summary>
    private static List<long> GetItemIds(List<ActorItem> itemList)
    {
        List<long> ids = new List<long>();
        for (int i = 0; i < itemList.Count; i++)
        {
            ids.Add(itemList[i].IndexID);
        }
        return ids;
    }

    /// <summary>
    /// Builds a new protocol Point for each message from the server point's x and y.
    /// </summary>
    private static Proto_JavaNet.Point GetPoint(ServerPoint serverPoint)
    {
        Proto_JavaNet.Point point = new Proto_JavaNet.Point();
        point.x = serverPoint.x;
        point.y = serverPoint.y;
        return point;
    }

    #region 公会 英雄
    /// <summary>
    /// The guild name is sent as given, with no length or empty check here.
    /// </summary>
    public static void SendCreateSociety(string name)
    {
        C2SGuildCreate msg = new C2SGuildCreate();
        msg.name = name;
        Send(CmdCode.GAME_CREATE_PRIME, msg);
    }

    /// <summary>
    /// The uint type id is cast to int, so a value above int.MaxValue would arrive negative.
    /// </summary>
    public static void SendCreateRole(uint heroTypeId)
    {
        C2SHeroCreate msg = new C2SHeroCreate();
        msg.heroTypeId = (int)heroTypeId;
        Send(CmdCode.GAME_CREATE_HERO, msg);
    }

    /// <summary>
    /// Sends the enum's numeric value as the position, with the role id in miniId.
    /// </summary>
    public static void SendHeroFightPos(int roleId, e_type_fight_hero_pos pos)
    {
        C2SSetFithtHero msg = new C2SSetFithtHero();
        msg.miniId = roleId;
        msg.position = (int)pos;
        Send(CmdCode.PRIME_SET_FIGTH_HERO, msg);
    }

    /// <summary>
    /// Asks the server for one hero's details, identified only by its id.
    /// </summary>
    public static void SendHeroDetail(int roleId)
    {
        C2SHeroInfo msg = new C2SHeroInfo();
        msg.miniId = roleId;
        Send(CmdCode.HERO_INFO, msg);
    }

    public static void SendHeroFixRecruitList()
    {
        Send(CmdCode.NEW_HERO_LIST, new C2SNewHeroList());
    }

    /// <summary>
    /// Buys a hero from the fixed recruit list by table id. SendHeroFixRecruitList fetches that
    /// list.
    /// </summary>
    public static void SendHeroFixRecruit(int heroTableId)
    {
        C2SNewHeroBuy msg = new C2SNewHeroBuy();
        msg.dataId = heroTableId;
        Send(CmdCode.NEW_HERO_BUY, msg);
    }

    /// <summary>
    /// These hero requests identify the hero only by RoleID, sent as heroMiniId. The rest of the
    /// GameHero is not sent.
    /// </summary>
    public static void SendHeroUpGrade(GameHero hero)
    {
        C2SHeroAdvanced msg = new C2SHeroAdvanced();
        msg.heroMiniId = hero.RoleID;
        Send(CmdCode.HERO_GREAE_UPDATE, msg);
    }

    /// <summary>
    /// elite is passed through unchanged, with no range check here.
    /// </summary>
    public static void SendHeroGodhoodUp(GameHero hero, int elite)
    {
        C2SGodhoodUp msg = new C2SGodhoodUp();
        msg.heroMiniId = hero.RoleID;
        msg.elite = elite;
        Send(CmdCode.HERO_GODHOOD_UP, msg);
    }

    public static void SendHeroGodhoodReset(GameHero hero)
    {
        C2SGodhoodReset msg = new C2SGodhoodReset();
        msg.heroMiniId = hero.RoleID;
        Send(CmdCode.HERO_GODHOOD_RESET, msg);
    }

    /// <summary>
    /// Training start, save and reset share one message shape and differ only by command code.
    /// </summary>
    public static void SendHeroTrainingStart(GameHero hero)
    {
        C2STriaining msg = new C2STriaining();
        msg.heroMiniId = hero.RoleID;
        Send(CmdCode.HERO_TRIAINING, msg);
    }

    public static void SendHeroTrainingSave(GameHero hero)
    {
        C2STriainingSave msg = new C2STriainingSave();
        msg.heroMiniId = hero.RoleID;
        Send(CmdCode.HERO_TRIAINING_SAVE, msg);
    }

    public static void SendHeroTrainingReset(GameHero hero)
    {
        C2STriainingReset msg = new C2STriainingReset();
        msg.heroMiniId = hero.RoleID;
        Send(CmdCode.HERO_TRIAINING_RESET, msg);
    }

    public static void SendEnterHeroExchangeSoul()
    {
        Send(CmdCode.ENTER_EXCHANGE_SOUL, new C2SEnterExchangeSoul());
    }

    public static void SendRefreshSoul()
    {
        Send(CmdCode.REFRESH_SOUL, new C2SRefreshSoul());
    }

    /// <summary>
    /// Only the exchange object's TableID is sent.
    /// </summary>
    public static void SendSoulExchange(ExchangeObject exchangeObject)
    {
        C2SExchangeSoul msg = new C2SExchangeSoul();
        msg.recruitSoulId = exchangeObject.TableID;
        Send(CmdCode.EXCHANGE_HERO, msg);
    }

    public static void SendEnterHeroSearch()
    {
        Send(CmdCode.ENTER_RANDOM_RECRUIT, new C2SEnterRandomRecruit());
    }

    /// <summary>
    /// The search type enum is sent as its int value, next to the slot position.
    /// </summary>
    public static void SendHeroSearch(int pos, HeroSearchData.heroSearch_type type)
    {
        C2SRandomRecruit msg = new C2SRandomRecruit();
        msg.pos = pos;
        msg.type = (int)type;
        Send(CmdCode.RANDOM_RECRUIT, msg);
    }

    /// <summary>
    /// Learning a skill sends the hero and skill id. SendSkillReset sends only the hero.
    /// </summary>
    public static void SendSkillLearn(GameHero hero, int skillId)
    {
        C2SHeroSkillLearn msg = new C2SHeroSkillLearn();
        msg.heroMiniId = hero.RoleID;
        msg.skillId = skillId;
        Send(CmdCode.HERO_SKILL_LEARN, msg);
    }

    public static void SendSkillReset(GameHero hero)
    {
        C2SHeroSkillReset msg = new C2SHeroSkillReset();
        msg.heroMiniId = hero.RoleID;
        Send(CmdCode.HERO_SKILL_RESET, msg);
    }

    /// <summary>
    /// Places a skill at a use position. The position enum is sent as an int.
    /// </summary>
    public static void SendSkillOperate(GameHero hero, e_type_skill_usePos pos, int skillId)
    {
        C2SSetHeroSkillPos msg = new C2SSetHeroSkillPos();
        msg.heroMiniId = hero.RoleID;
        msg.pos = (int)pos;
        msg.skillId = skillId;
        Send(CmdCode.HERO_SKILL_SET_POS, msg);
    }

    /// <summary>
    /// Build and upgrade both use C2SGuildSkillLearn with GUILD_SKILL_LEARN. The build fills
    /// modelId from skillId, while the upgrade sets only position and leaves modelId at the message
    /// default.
    /// </summary>
    public static void SendGuildBuildingBuild(int pos, int skillId)
    {
        C2SGuildSkillLearn msg = new C2SGuildSkillLearn();
        msg.position = pos;
        msg.modelId = skillId;
        Send(CmdCode.GUILD_SKILL_LEARN, msg);
    }

    public static void SendGuildBuildingUpgrade(int pos)
    {
        C2SGuildSkillLearn msg = new C2SGuildSkillLearn();
        msg.position = pos;
        Send(CmdCode.GUILD_SKILL_LEARN, msg);
    }

    public static void SendGuildBuildingRemove(int pos)
    {
        C2SGuildSkillDelete msg = new C2SGuildSkillDelete();
        msg.position = pos;
        Send(CmdCode.GUILD_SKILL_DELETE, msg);
    }
    #endregion

    #region 物品 商店
    /// <summary>
    /// Paging values are sent as given; any page bounds are not enforced here.
    /// </summary>
    public static void SendItemStoreList(int pageIndex, int pageSize)
    {
        C2SItemList msg = new C2SItemList();
        msg.pageIndex = pageIndex;
        msg.pageSize = pageSize;
        Send(CmdCode.ITEM_STROE_LIST, msg);
    }

    /// <summary>
    /// Sends C2SItemIdentify under the ITEM_S2C_UPDATE command, unlike SendItemIndentify further
    /// down.
    /// </summary>
    public static void SendItemViewDetail(ActorItem item)
    {
        C2SItemIdentify msg = new C2SItemIdentify();
        msg.itemId = item.IndexID;
        Send(CmdCode.ITEM_S2C_UPDATE, msg);
    }

    public static void SendItemEquip(ActorItem item, GameHero hero)
    {
        C2SItemEquip msg = new C2SItemEquip();
        msg.heroMiniId = hero.RoleID;
        msg.itemId = item.IndexID;
        Send(CmdCode.ITEM_EQUIP, msg);
    }

    public static void SendItemEquipOneKey(GameHero hero)
    {
        C2SItemEquipAuto msg = new C2SItemEquipAuto();
        msg.heroMiniId = hero.RoleID;
        Send(CmdCode.ITEM_EQUIP_AUTO, msg);
    }

    public static void SendItemUnEquip(ActorItem item, GameHero hero)
    {
        C2SItemUnload msg = new C2SItemUnload();
        msg.heroMiniId = hero.RoleID;
        msg.itemId = item.IndexID;
        Send(CmdCode.ITEM_UNLOAD, msg);
    }

    /// <summary>
    /// Wraps the single item's id in the deleteIds list the sell message expects.
    /// </summary>
    public static void SendItemSell(ActorItem item)
    {
        C2SItemSell msg = new C2SItemSell();
        msg.deleteIds.Add(item.IndexID);
        Send(CmdCode.ITEM_SELL, msg);
    }

    public static void SendItemIntensify(ActorItem item)
    {
        // The single-item form wraps the item in a one-element list, so both forms build the same
        // message.
        SendItemIntensify(new List<ActorItem>() { item });
    }

    public static void SendItemIntensify(List<ActorItem> itemList)
    {
        C2SItemStrengthen msg = new C2SItemStrengthen();
        msg.itemIds.AddRange(GetItemIds(itemList));
        // false means a normal strengthen on every listed item. SendItemIntensifyOneKey sends one
        // item with this set to true.
        msg.isToMaxLevel = false;
        Send(CmdCode.ITEM_STRENGTHEN, msg);
    }

    //一键强化到最高等级
    public static void SendItemIntensifyOneKey(ActorItem item)
    {
        C2SItemStrengthen msg = new C2SItemStrengthen();
        msg.itemIds.Add(item.IndexID);
        msg.isToMaxLevel = true;
        Send(CmdCode.ITEM_STRENGTHEN, msg);
    }

    public static void SendItemInlay(ActorItem item, ActorItem gem)
    {
        C2SItemInlay msg = new C2SItemInlay();
        msg.itemId = item.IndexID;
        msg.gemId = gem.IndexID;
        Send(CmdCode.ITEM_INLAY, msg);
    }

    /// <summary>
    /// The gem is named by its model id, unlike SendItemInlay, which names a gem instance by
    /// IndexID.
    /// </summary>
    public static void SendItemInlayReplace(ActorItem item, int gemModelId)
    {
        C2SItemRepickGem msg = new C2SItemRepickGem();
        msg.itemId = item.IndexID;
        msg.gemModelId = gemModelId;
        Send(CmdCode.ITEM_INLAY_REPICK_GEM, msg);
    }

    public static void SendItemDecom(ActorItem item)
    {
        // Delegates to the list form in the same way as the strengthen overloads.
        SendItemDecom(new List<ActorItem>() { item });
    }

    public static void SendItemDecom(List<ActorItem> itemList)
    {
        C2SItemResolve msg = new C2SItemResolve();
        msg.itemIds.AddRange(GetItemIds(itemList));
        Send(CmdCode.ITEM_RESOLVE, msg);
    }

    public static void SendItemIndentify(ActorItem item)
    {
        C2SItemIdentify msg = new C2SItemIdentify();
        msg.itemId = item.IndexID;
        Send(CmdCode.ITEM_IDENTIFY, msg);
    }

    /// <summary>
    /// The hero is optional. Without one, heroMiniId is left at the message default.
    /// </summary>
    public static void SendItemUse(ActorItem item, GameHero hero = null)
    {
        C2SItemUse msg = new C2SItemUse();
        msg.itemId = item.IndexID;
        if (hero != null)
        {
            msg.heroMiniId = hero.RoleID;
        }
        Send(CmdCode.ITEM_USE, msg);
    }

    /// <summary>
    /// Clears the new tag on every listed item in one request.
    /// </summary>
    public static void SendItemCleanNewTag(List<ActorItem> itemList)
    {
        C2SCleanItemNewTag msg = new C2SCleanItemNewTag();
        msg.itemIds.AddRange(GetItemIds(itemList));
        Send(CmdCode.ITEM_CLEAN_NEW_TAG, msg);
    }

    public static void SendGuildItemCompose(ComposeData composeData)
    {
        // ComposeData builds its own protocol message, which is sent as returned.
        Send(CmdCode.ITEM_COMPOSITEN, composeData.GetSendProto());
    }

    public static void SendCheatCode_AddItem(int itemId, int count)
    {
        C2STestCode msg = new C2STestCode();
        // Builds a command string from the two numbers; item 1001 with count 5 gives "additem 1001
        // 5".
        msg.code = "additem " + itemId + " " + count;
        Send(CmdCode.TEST_CODE, msg);
    }

    public static void SendEnterItemShop()
    {
        Send(CmdCode.ITEM_SHOP_LIST, new C2SShopList());
    }

    /// <summary>
    /// Shop purchases name the item by itemId with a count, not an item instance.
    /// </summary>
    public static void SendShopItemBuy(int itemId, int num)
    {
        C2SShopBuy msg = new C2SShopBuy();
        msg.itemId = itemId;
        msg.num = num;
        Send(CmdCode.ITEM_SHOP_BUY, msg);
    }
    #endregion

    #region 副本 战斗
    public static void SendGetRaidList()
    {
        Send(CmdCode.TASK_LIST, new C2STaskList());
    }

    public static void SendEnterRoom(int raidId)
    {
        // The raid id is sent in the message's taskId field.
        C2SEnterRoom msg = new C2SEnterRoom();
        msg.taskId = raidId;
        Send(CmdCode.BATTLE_ENTER_ROOM, msg);
    }

    public static void SendBattleLeave()
    {
        Send(CmdCode.BATTLE_LEAVE, new C2SBattleLeave());
    }

    public static void SendBattleSync()
    {
        // Sent with an empty message, since the command code alone is the request.
        Send(CmdCode.BATTLE_BATTLE_SYNC, new C2SEmptyMessage());
    }

    public static void SendBattleEvent(AttackSendData data)
    {
        // AttackSendData builds its own protocol message.
        Send(CmdCode.BATTLE_EVENT, data.ParseData());
    }

    /// <summary>
    /// Carries who cast which skill, at which server point, with the facing angle and anime time as
    /// ints.
    /// </summary>
    public static void SendSkillStart(GameActor actor, ActorSkill skillData, ServerPoint point, int angle, int animeTime)
    {
        C2SSkill msg = new C2SSkill();
        msg.roleId = actor.RoleID;
        msg.skillId = skillData.SkillID;
        msg.point = GetPoint(point);
        msg.angle = angle;
        msg.animeTime = animeTime;
        Send(CmdCode.BATTLE_SKILL, msg);
    }

    /// <summary>
    /// Sends the role's current position and the raw angle value from its ServerAngle.
    /// </summary>
    public static void SendStiffSync(GameActor actor, ServerPoint point, ServerAngle angle)
    {
        C2SStiffSync msg = new C2SStiffSync();
        msg.roleId = actor.RoleID;
        msg.point = GetPoint(point);
        msg.angle = angle.angle;
        Send(CmdCode.BATTLE_STIFF_SYNC, msg);
    }

    /// <summary>
    /// The npc id goes into the message's triggleId, next to the role and its position.
    /// </summary>
    public static void SendBattleAreaTrigger(GameActor actor, int npcId, ServerPoint point)
    {
        C2SAreaTriggle msg = new C2SAreaTriggle();
        msg.roleId = actor.RoleID;
        msg.triggleId = npcId;
        msg.point = GetPoint(point);
        Send(CmdCode.BATTLE_AREA_TRIGGER, msg);
    }

    public static void SendBrokenDestroyed(int npcId)
    {
        C2SDestructionBroken msg = new C2SDestructionBroken();
        msg.npcId = npcId;
        Send(CmdCode.BATTLE_DESTRUCTION_BROKEN, msg);
    }

    public static void SendEnterHuntMission()
    {
        Send(CmdCode.ENTER_HUNT_TASK, new C2SEnterHunting());
    }

    /// <summary>
    /// Search and enter requests for hunt missions carry no data. SendHuntBattleEnter adds the
    /// chosen hero ids in list order.
    /// </summary>
    public static void SendHuntMissionSearch()
    {
        Send(CmdCode.PROBE_HUNT_TASK, new C2SProbeHunting());
    }

    public static void SendHuntBattleEnter(List<int> heroIds)
    {
        C2SPkHuntBoss msg = new C2SPkHuntBoss();
        msg.heroIds.AddRange(heroIds);
        Send(CmdCode.PK_HUNT_BOSS, msg);
    }

    public static void SendHuntCheatOpen()
    {
        Send(CmdCode.OPEN_HUNT_CHESTS, new C2SOpenHuntChests());
    }

    public static void SendHuntCompleteReward()
    {
        Send(CmdCode.RECEIVE_HUNT_CHESTS, new C2SReceiveHuntChests());
    }
    #endregion

    #region 交互场景 组队
    public static void SendSandMapList()
    {
        Send(CmdCode.GET_WORLD_MAP, new C2SGetWorldMap());
    }

    /// <summary>
    /// The map type enum is sent as its int, with the city and line ids.
    /// </summary>
    public static void SendEnterCity(int cityId, int lineId, SceneMapType type)
    {
        C2SEnterMap msg = new C2SEnterMap();
        msg.mapId = cityId;
        msg.lineId = lineId;
        msg.type = (int)type;
        Send(CmdCode.SCENE_MAP_ENTER, msg);
    }

    public static void SendExitCity()
    {
        Send(CmdCode.SCENE_MAP_LEAVE, new C2SLeaveMap());
    }

    public static void SendCityLineList(int cityId)
    {
        C2SCityLineList msg = new C2SCityLineList();
        msg.mapId = cityId;
        Send(CmdCode.SCENE_LINE_LIST, msg);
    }

    /// <summary>
    /// Sends only the target point; the player is not named in the message.
    /// </summary>
    public static void SendMapPlayerMove(ServerPoint point)
    {
        C2SMapMove msg = new C2SMapMove();
        msg.point = GetPoint(point);
        Send(CmdCode.SCENE_MAP_MOVE, msg);
    }

    /// <summary>
    /// Team invite, removal and captain change all name the other player by GlobalID.
    /// </summary>
    public static void SendTeamInvite(GameGuild guild)
    {
        C2STeamInvite msg = new C2STeamInvite();
        msg.playerId = guild.GlobalID;
        Send(CmdCode.SCENE_TEAM_INVITE, msg);
    }

    public static void SendTeamReamove(GameGuild guild)
    {
        C2STeamRemoveMember msg = new C2STeamRemoveMember();
        msg.playerId = guild.GlobalID;
        Send(CmdCode.SCENE_TEAM_REMOVE_MEMBER, msg);
    }

    public static void SendTeamChangeLeader(GameGuild guild)
    {
        C2STeamChangeCaptain msg = new C2STeamChangeCaptain();
        msg.playerId = guild.GlobalID;
        Send(CmdCode.SCENE_TEAM_CHENAGE_CAPTAIN, msg);
    }

    public static void SendTeamExit()
    {
        Send(CmdCode.SCENE_TEAM_EXIT, new C2STeamExit());
    }

    //回复二次确认框
    public static void SendPushMessageResponse(int messageId, int option)
    {
        C2SBoxOption msg = new C2SBoxOption();
        msg.messageId = messageId;
        msg.option = option;
        Send(CmdCode.GAME_PUSH_MEASSAGE_BOX, msg);
    }
    #endregion

    #region 好友
    public static void SendGetFriendList()
    {
        Send(CmdCode.FRIEND_GET_LIST, new C2SGetFriendList());
    }

    /// <summary>
    /// The keyword is sent as typed, and matching is left to the server.
    /// </summary>
    public static void SendSearchFriendList(string keyWord)
    {
        C2SFindFriendList msg = new C2SFindFriendList();
        msg.keyWord = keyWord;
        Send(CmdCode.FRIEND_SEARCH_LIST, msg);
    }

    public static void SendAddFriend(long friendId)
    {
        C2SAddFriend msg = new C2SAddFriend();
        msg.friendId = friendId;
        Send(CmdCode.FRIEND_ADD, msg);
    }

    public static void SendDeleteFriend(long friendId)
    {
        C2SDeleteFriend msg = new C2SDeleteFriend();
        msg.friendId = friendId;
        Send(CmdCode.FRIEND_DELETE, msg);
    }

    /// <summary>
    /// Shielding and unshielding a friend both take only the friend's id.
    /// </summary>
    public static void SendShieldFriend(long friendId)
    {
        C2SShieldingFriend msg = new C2SShieldingFriend();
        msg.friendId = friendId;
        Send(CmdCode.FRIEND_SHIELD, msg);
    }

    public static void SendOffShieldFriend(long friendId)
    {
        C2SOffShielding msg = new C2SOffShielding();
        msg.friendId = friendId;
        Send(CmdCode.FRIEND_OFF_SHIELD, msg);
    }
    #endregion

    #region 商贸城
    /// <summary>
    /// Each local GoodsSubmit is copied into a new Proto_JavaNet.GoodsSubmit. The two types share a
    /// name, so the namespace prefix selects the protocol type.
    /// </summary>
    public static void SendSubmitSellGoods(List<GoodsSubmit> goodsList)
    {
        C2SSellSubmit msg = new C2SSellSubmit();
        for (int i = 0; i < goodsList.Count; i++)
        {
            Proto_JavaNet.GoodsSubmit goods = new Proto_JavaNet.GoodsSubmit();
            goods.itemId = goodsList[i].ItemId;
            goods.goodsCount = goodsList[i].GoodsCount;
            goods.money1 = goodsList[i].Money1;
            msg.goods.Add(goods);
        }
        Send(CmdCode.ITEM_EXCHANGE_SUBMIT_SELLGOODS, msg);
    }

    public static void SendFindMySellGoods()
    {
        Send(CmdCode.ITEM_EXCHANGE_MY_SELLGOODS, new C2SSellMyList());
    }

    public static void SendRetrieveSellGoods(Goods goods)
    {
        // Cancelling a sale sends only the listing's GoodsId.
        C2SSellCancel msg = new C2SSellCancel();
        msg.goodsId = goods.GoodsId;
        Send(CmdCode.ITEM_EXCHANGE_RETRIEVE_SELLGOODS, msg);
    }

    /// <summary>
    /// Copies every search filter field by field, and casts the enum fields Rank1 and AttrPowerType
    /// to int.
    /// </summary>
    public static void SendFindSellGoods(GoodsSearch search)
    {
        C2SFindGoods msg = new C2SFindGoods();
        msg.pageIndex = search.PageIndex;
        msg.pageSize = search.PageSize;
        msg.rank_1 = (int)search.Rank1;
        msg.sortType = search.SortType;
        msg.grade = search.Grade;
        msg.name = search.Name;
        msg.job = search.Job;
        msg.fightValueMin = search.FightValueMin;
        msg.fightValueMax = search.FightValueMax;
        msg.allMoneyMin = search.AllMoneyMin;
        msg.allMoneyMax = search.AllMoneyMax;
        msg.intensifyMin = search.IntensifyMin;
        msg.intensifyMax = search.IntensifyMax;
        msg.attrPowerType = (int)search.AttrPowerType;
        Send(CmdCode.ITEM_EXCHANGE_FIND_SELLGOODS, msg);
    }

    public static void SendFindSellGoodsById(long goodsId)
    {
        C2SFindGoodsById msg = new C2SFindGoodsById();
        msg.goodsId = goodsId;
        Send(CmdCode.ITEM_EXCHANGE_FIND_SELLGOODS_BY_ID, msg);
    }

    public static void SendBuySellGoods(long goodsId)
    {
        C2SBuyGoods msg = new C2SBuyGoods();
        msg.goodsId = goodsId;
        Send(CmdCode.ITEM_EXCHANGE_BUY_SELLGOODS, msg);
    }

    /// <summary>
    /// Sends the item's ItemID as itemModelId, the kind of item, not the instance IndexID used by
    /// most item requests.
    /// </summary>
    public static void SendGetPurchaseGoodsPrice(ActorItem item)
    {
        C2SGetPurchasePrice msg = new C2SGetPurchasePrice();
        msg.itemModelId = item.ItemID;
        Send(CmdCode.ITEM_EXCHANGE_GET_PURCHASEGOODS_PRICE, msg);
    }

    /// <summary>
    /// Orders name items by model id (OrderItem.ItemID) with a count and price, because an order
    /// refers to a kind of item.
    /// </summary>
    public static void SendSubmitOrders(List<OrderSubmit> orderList)
    {
        C2SOrderSubmit msg = new C2SOrderSubmit();
        for (int i = 0; i < orderList.Count; i++)
        {
            Proto_JavaNet.OrderSubmit order = new Proto_JavaNet.OrderSubmit();
            order.itemModelId = orderList[i].OrderItem.ItemID;
            order.count = orderList[i].Count;
            order.money1 = orderList[i].Money1;
            msg.orders.Add(order);
        }
        Send(CmdCode.ITEM_EXCHANGE_SUBMIT_PURCHASEGOODS, msg);
    }

    public static void SendFindMyOrders()
    {
        Send(CmdCode.ITEM_EXCHANGE_MY_PURCHASEGOODS, new C2SOrderMyList());
    }

    public static void SendRetrieveOrders(Order order)
    {
        C2SOrderCancel msg = new C2SOrderCancel();
        msg.orderId = order.OrderId;
        Send(CmdCode.ITEM_EXCHANGE_CANCEL_PURCHASEGOODS, msg);
    }

    /// <summary>
    /// Same filter copy as the goods search, without the intensify and attribute-power fields.
    /// </summary>
    public static void SendFindOrders(OrderSearch search)
    {
        C2SFindOrder msg = new C2SFindOrder();
        msg.pageIndex = search.PageIndex;
        msg.pageSize = search.PageSize;
        msg.rank_1 = (int)search.Rank1;
        msg.sortType = search.SortType;
        msg.grade = search.Grade;
        msg.name = search.Name;
        msg.job = search.Job;
        msg.fightValueMin = search.FightValueMin;
        msg.fightValueMax = search.FightValueMax;
        msg.allMoneyMin = search.AllMoneyMin;
        msg.allMoneyMax = search.AllMoneyMax;
        Send(CmdCode.ITEM_EXCHANGE_FIND_PURCHASEGOODS, msg);
    }

    public static void SendFindOrderById(long orderId)
    {
        C2SFindOrderById msg = new C2SFindOrderById();
        msg.orderId = orderId;
        Send(CmdCode.ITEM_EXCHANGE_FIND_PURCHASEGOODS_BY_ID, msg);
    }

    /// <summary>
    /// Supplying an order uses the concrete item instance's IndexID.
    /// </summary>
    public static void SendProvideGoods(long orderId, ActorItem item)
    {
        C2SProvide msg = new C2SProvide();
        msg.orderId = orderId;
        msg.itemId = item.IndexID;
        Send(CmdCode.ITEM_EXCHANGE_PROVIDE_PURCHASEGOODS, msg);
    }
    #endregion

    #region 摆摊
    /// <summary>
    /// Stall goods are copied into StallSubmit entries, using each item's instance IndexID with its
    /// count and price.
    /// </summary>
    public static void SendStallStart(string name, e_type_Stall type, List<StallGoods> goodsList)
    {
        C2SStallStart msg = new C2SStallStart();
        msg.name = name;
        msg.type = (int)type;
        for (int i = 0; i < goodsList.Count; i++)
        {
            StallSubmit goods = new StallSubmit();
            goods.itemId = goodsList[i].GoodsItem.IndexID;
            goods.count = goodsList[i].Count;
            goods.money1 = goodsList[i].Money1;
            msg.goods.Add(goods);
        }
        Send(CmdCode.ITEM_STALL_START, msg);
    }

    public static void SendFindStallGoodsList(long playerId)
    {
        C2SStallGoodsList msg = new C2SStallGoodsList();
        msg.playerId = playerId;
        Send(CmdCode.ITEM_STALL_GOODS_LIST, msg);
    }

    /// <summary>
    /// Buying from a stall names the stall owner by playerId and the listing by GoodsId.
    /// </summary>
    public static void SendStallBuy(long playerId, StallGoods goods)
    {
        C2SStallBuy msg = new C2SStallBuy();
        msg.playerId = playerId;
        msg.goodsId = goods.GoodsId;
        Send(CmdCode.ITEM_STALL_BUY_GOODS, msg);
    }

    public static void SendStallGetLog()
    {
        Send(CmdCode.ITEM_STALL_MY_SELL_LOG, new C2SStallGetLog());
    }

    public static void SendStallEnd()
    {
        Send(CmdCode.ITEM_STALL_END, new C2SStallEnd());
    }
    #endregion

    #region 邮件
    /// <summary>
    /// The receiver is named by GlobalID. Title and content are sent unchanged.
    /// </summary>
    public static void SendPlayerMail(GameGuild receiver, string title, string content)
    {
        C2SSendPlayerMail msg = new C2SSendPlayerMail();
        msg.receiverId = receiver.GlobalID;
        msg.title = title;
        msg.content = content;
        Send(CmdCode.MAIL_SEND_PLAYER, msg);
    }

    public static void SendGmMail(string content, e_type_GM_MAIL type)
    {
        C2SSendGmMail msg = new C2SSendGmMail();
        msg.content = content;
        msg.type = (int)type;
        Send(CmdCode.MAIL_SEND_GM, msg);
    }

    /// <summary>
    /// The mail type enum is sent as an int with the paging values.
    /// </summary>
    public static void SendFindMailList(e_type_MAIL type, int pageIndex, int pageSize)
    {
        C2SMailList msg = new C2SMailList();
        msg.type = (int)type;
        msg.pageIndex = pageIndex;
        msg.pageSize = pageSize;
        Send(CmdCode.MAIL_LIST, msg);
    }

    public static void SendGetMailDetail(MailBase mail)
    {
        C2SReadMail msg = new C2SReadMail();
        msg.id = mail.MailId;
        Send(CmdCode.MAIL_DETAIL, msg);
    }

    public static void SendGetAttachment(MailBase mail)
    {
        C2SExtractAttachment msg = new C2SExtractAttachment();
        msg.id = mail.MailId;
        Send(CmdCode.MAIL_EXTRACT_ATTACHMENT, msg);
    }

    public static void SendDeleteMail(List<MailBase> mailList)
    {
        // Mail ids are added in list order; an empty list sends a request with no ids.
        C2SDeleteMial msg = new C2SDeleteMial();
        for (int i = 0; i < mailList.Count; i++)
        {
            msg.ids.Add(mailList[i].MailId);
        }
        Send(CmdCode.MAIL_DELETE, msg);
    }

    //领取所有奖励邮件的附件
    public static void SendExtractRewardMailAttachment()
    {
        C2SExtractAttachmentByType msg = new C2SExtractAttachmentByType();
        // Always asks for the reward mail type, so one request collects attachments from every
        // reward mail.
        msg.type = (int)e_type_MAIL.MAIL_TYPE_REWARD;
        Send(CmdCode.MAIL_EXTRACT_ATTACHMENT_BY_TYPE, msg);
    }

    public static void SendGetMailNum()
    {
        Send(CmdCode.MAIL_GET_NUM, new C2SMailGetNum());
    }
    #endregion
}
