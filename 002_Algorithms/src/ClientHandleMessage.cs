/*
 * Dispatches decoded server messages to handler methods by command code, turning each protocol
 * payload into client-side game state and then notifying the UI layer through the static
 * MsgHandler. The constructor fills m_HandleMap once, and ILogicHandleMessage.ClientHandleMessage
 * looks up the message ID and invokes the matching handler. Most handlers deserialize the payload
 * with DeSerializeProtocol, update shared state (Singleton instances, GameWorld.MyGuild,
 * SceneCity.scene_city, GameWorld.GlobalBattle or static caches), then call a MsgHandler method.
 * Order matters: guild handlers assume HandleLoginNotify has already created MyGuild, city
 * handlers need scene_city, and battle handlers need a battle built by Common_HandleBattleData.
 * Generic success or failure replies arrive through COMMON_RESULT and are routed by
 * HandleCommonResult's switch on the embedded command code.
 */
using System.Collections.Generic;
using UnityEngine;
using Proto_JavaNet;
using sHeroSkill = Proto_JavaNet.HeroSkill;

public partial class CClientHandleMessage :ILogicHandleMessage 
{
    /// <summary>
    /// Lookup table from the integer value of a CmdCode to the handler that processes that message.
    /// Keys are cast from the enum, so the dispatcher can index it directly with the raw m_nMsgID
    /// taken from the network message. It is filled only in the constructor, and lookups happen
    /// later on every received message.
    /// </summary>
    private Dictionary<int, OnHandleOneMessage> m_HandleMap = new Dictionary<int, OnHandleOneMessage>();
    /// <summary>
    /// The table is filled with the indexer rather than Add, so registering the same code twice
    /// keeps the later handler instead of throwing. Any command code missing from this list is
    /// silently ignored by the dispatcher. Many request commands have no entry of their own because
    /// their replies come back wrapped in COMMON_RESULT.
    /// </summary>
    public CClientHandleMessage()
    {
        // COMMON_RESULT carries a result code plus the code of the request it answers, and
        // HandleCommonResult switches on that inner code. The acknowledgement for a request such
        // as ITEM_SELL reaches the UI only through this entry.
        m_HandleMap[(int)CmdCode.COMMON_RESULT] = HandleCommonResult;
        m_HandleMap[(int)CmdCode.LOGIN_SERVER_CHECK] = HandleGameStartCheck;
        m_HandleMap[(int)CmdCode.PLAT_SERVER_LIST] = handleServerListResult;
        // Login runs as a chain: PLAT_LOGIN stores the token and starts the server check,
        // LOGIN_SERVER_CHECK picks a default server, and GAME_CHECK_LOGIN records the guild id and
        // whether a role exists.
        m_HandleMap[(int)CmdCode.PLAT_LOGIN] = HandlePlatformLogin;
        m_HandleMap[(int)CmdCode.GAME_CHECK_LOGIN] = HandleCheckLogin;
        // GAME_CREATE_HERO is also a case in HandleCommonResult. A direct GAME_CREATE_HERO message
        // lands in HandleCreateGuildResult, while a COMMON_RESULT that carries this code calls
        // doCreateRoleResult instead.
        m_HandleMap[(int)CmdCode.GAME_CREATE_HERO] = HandleCreateGuildResult;
        // PRIME_INFO rebuilds the player's own guild, with its heroes, items and skills. Most
        // hero, item and guild-skill handlers below read GameWorld.MyGuild, so they depend on this
        // message having been handled first.
        m_HandleMap[(int)CmdCode.PRIME_INFO] = HandleLoginNotify;
        m_HandleMap[(int)CmdCode.PRIME_ATTR_UPDATE] = HandleGuildUpdate;
        m_HandleMap[(int)CmdCode.SCENE_REFURBISH] = HandleSceneRefresh;
        m_HandleMap[(int)CmdCode.HERO_UPDATE] = HandleHeroUpdate;
        m_HandleMap[(int)CmdCode.NEW_HERO_LIST] = HandleHeroFixRecruitList;
        m_HandleMap[(int)CmdCode.HERO_ADD] = HandleHeroAdd;
        m_HandleMap[(int)CmdCode.HERO_INFO] = HandleHeroInfo;
        m_HandleMap[(int)CmdCode.HERO_GREAE_UPDATE] = HandleHeroUpGrade;
        m_HandleMap[(int)CmdCode.ENTER_EXCHANGE_SOUL] = HandleEnterHeroExchangeSoul;
        // EXCHANGE_HERO has two routes. A direct message goes to HandleSoulExchangeResult, and a
        // COMMON_RESULT naming EXCHANGE_HERO goes to doHeroSoulRecruitResult.
        m_HandleMap[(int)CmdCode.EXCHANGE_HERO] = HandleSoulExchangeResult;
        m_HandleMap[(int)CmdCode.REFRESH_SOUL] = HandleRefreshSoulResult;
        m_HandleMap[(int)CmdCode.ENTER_RANDOM_RECRUIT] = HandleEnterHeroSearchResult;
        m_HandleMap[(int)CmdCode.RANDOM_RECRUIT] = HandleHeroSearchResult;
        m_HandleMap[(int)CmdCode.HERO_TRIAINING] = HandleHeroTrainingStart;
        m_HandleMap[(int)CmdCode.HERO_TRIAINING_SAVE] = HandleHeroTrainingSave;
        m_HandleMap[(int)CmdCode.HERO_TRIAINING_RESET] = HandleHeroTrainingReset;
        m_HandleMap[(int)CmdCode.HERO_SKILL_S2C_UPDATE] = HandleSkillUpdate;
        m_HandleMap[(int)CmdCode.HERO_SKILL_RESET] = HandleSkillReset;
        m_HandleMap[(int)CmdCode.GUILD_SKILL_S2C_UPDATE] = HandleGuildBuildingUpdate;
        m_HandleMap[(int)CmdCode.GUILD_SKILL_DELETE] = HandleGuildBuildingDelete;
        m_HandleMap[(int)CmdCode.GET_WORLD_MAP] = HandleSandMapList;
        m_HandleMap[(int)CmdCode.SCENE_MAP_ENTER] = HandleEnterCity;
        m_HandleMap[(int)CmdCode.SCENE_MAP_NOTICE_PLAYER_IN] = HandleMapPlayerIn;
        m_HandleMap[(int)CmdCode.SCENE_MAP_NOTICE_PLAYER_OUT] = HandleMapPlayerOut;
        m_HandleMap[(int)CmdCode.SCENE_LINE_LIST] = HandleCityLineList;
        m_HandleMap[(int)CmdCode.SCENE_NOTICE_PLAYER_STATUS_CHANGE] = HandleMapPlayerChange;
        // The team notices below all update the team held by SceneCity.scene_city. Their handlers
        // log and skip when no city scene has been loaded yet.
        m_HandleMap[(int)CmdCode.SCENE_TEAM_NOTICE_CREATE] =HandleTeamCreate;
        m_HandleMap[(int)CmdCode.SCENE_TEAM_NOTICE_DISBAND] = HandleTeamDisband;
        m_HandleMap[(int)CmdCode.SCENE_TEAM_NOTICE_PLAYER_IN] =HandleTeamPlayerIn;
        m_HandleMap[(int)CmdCode.SCENE_TEAM_NOTICE_PLAYER_OUT] = HandleTeamPlayerOut;
        m_HandleMap[(int)CmdCode.SCENE_TEAM_CHENAGE_CAPTAIN] = HandleTeamLeaderChange;
        m_HandleMap[(int)CmdCode.ITEM_STROE_LIST] = HandleItemStroeList;
        m_HandleMap[(int)CmdCode.ITEM_S2C_UPDATE] = HandleItemUpdate;
        m_HandleMap[(int)CmdCode.ITEM_S2C_DELETE] = HandleItemDelete;
        m_HandleMap[(int)CmdCode.ITEM_S2C_ADD] = HandleItemAdd;
        m_HandleMap[(int)CmdCode.ITEM_STRENGTHEN] = HandleItemIntensifyResult;
        m_HandleMap[(int)CmdCode.ITEM_INLAY] = HandleItemInlayResult;
        m_HandleMap[(int)CmdCode.ITEM_SHOP_LIST] = HandleEnterItemShop;
        m_HandleMap[(int)CmdCode.ITEM_SHOP_BUY] = HandleShopItemBuy;
        m_HandleMap[(int)CmdCode.ITEM_SHOP_REFRESH] = HandleShopItemRefresh;
        // Room entry, battle entry and the battle branch of SCENE_REFURBISH all pass through
        // Common_HandleBattleData, which creates GameWorld.GlobalBattle. Every later BATTLE_*
        // handler reads that battle.
        m_HandleMap[(int)CmdCode.BATTLE_ENTER_ROOM] = HandleEnterRoom;
        m_HandleMap[(int)CmdCode.BATTLE_ENTER_BATTLE] = HandleEnterBattle;
        m_HandleMap[(int)CmdCode.BATTLE_LOAD] = HandleBattleLoadNotify;
        m_HandleMap[(int)CmdCode.BATTLE_START] = HandleBattleStartNotify;
        m_HandleMap[(int)CmdCode.BATTLE_ROLE_ENTER] = HandleBattleRoleEnterNotify;
        m_HandleMap[(int)CmdCode.BATTLE_ATTRITUBE] = HandleBattleAttributeUpdate;
        m_HandleMap[(int)CmdCode.BATTLE_MOVE] = HandleRoleMove;
        m_HandleMap[(int)CmdCode.BATTLE_MOVE_STOP] = HandleRoleMoveStop;
        m_HandleMap[(int)CmdCode.BATTLE_SKILL] = HandleSkillStart;
        m_HandleMap[(int)CmdCode.BATTLE_DAMAGE_ANIMATION] = HandleAnimationDamageNotify;
        m_HandleMap[(int)CmdCode.BATTLE_BUFF] = HandleBattleBuff;
        m_HandleMap[(int)CmdCode.BATTLE_TURN] = HandleActorTurnDir;
        m_HandleMap[(int)CmdCode.BATTLE_BULLET_HIT] = HandleBulletHit;
        m_HandleMap[(int)CmdCode.BATTLE_EMITTER_CREATE] = HandleEmitterCreate;
        m_HandleMap[(int)CmdCode.BATTLE_ANIMATION_PLAY] = HandleAnimationPlay;
        m_HandleMap[(int)CmdCode.BATTLE_BATTLE_SYNC] = HandleBattleSync;
        m_HandleMap[(int)CmdCode.BATTLE_STIFF_SYNC] = HandleStiffSync;
        m_HandleMap[(int)CmdCode.BATTLE_KICK_OUT] = HandleBattleKick;
        m_HandleMap[(int)CmdCode.BATTLE_END] = HandleBattleEnd;
        m_HandleMap[(int)CmdCode.BATTLE_LEAVE] = HandleBattleLeave;
        m_HandleMap[(int)CmdCode.BATTLE_TRIGGLE] = HandleBattleTriggerNotify;
        m_HandleMap[(int)CmdCode.BATTLE_SCREEN_LOCK] = HandleBattleScreenLockNotify;
        m_HandleMap[(int)CmdCode.BATTLE_DATASENDER_CHANGE] = HandleBattleDataSenderChange;
        m_HandleMap[(int)CmdCode.BATTLE_ROLE_EXIT] = HandleRoleRemove;
        m_HandleMap[(int)CmdCode.TASK_LIST] = HandleRaidList;
        m_HandleMap[(int)CmdCode.ENTER_HUNT_TASK] = HandleEnterHuntMission;
        m_HandleMap[(int)CmdCode.PROBE_HUNT_TASK] = HandleHuntMissionSearch;
        m_HandleMap[(int)CmdCode.HUNT_UPDATE] = HandleHuntMissionUpdate;
        m_HandleMap[(int)CmdCode.ACHIEVEMENT_LIST] = HandleAchievementList;
        m_HandleMap[(int)CmdCode.ACHIEVEMENT_RECEIVE] = HandleAchiGetReward;
        m_HandleMap[(int)CmdCode.ACTIVITY_LIST] = HandleActivityList;
        m_HandleMap[(int)CmdCode.ACTIVITY_RECEIVE] = HandleActivityGetReward;
        m_HandleMap[(int)CmdCode.COMMON_CHAT_RESULT_MSG] =  HandleChatStatusUpdate;
        m_HandleMap[(int)CmdCode.COMMON_CHAT_MSG] = HandleChatMsg;
        m_HandleMap[(int)CmdCode.FRIEND_GET_LIST] = HandleGetFriendList;
        m_HandleMap[(int)CmdCode.FRIEND_SEARCH_LIST] = HandleSearchFriendList;
        m_HandleMap[(int)CmdCode.ITEM_EXCHANGE_SUBMIT_SELLGOODS] = HandleSubmitSellGoods;
        m_HandleMap[(int)CmdCode.ITEM_EXCHANGE_MY_SELLGOODS] = HandleFindMySellGoods;
        m_HandleMap[(int)CmdCode.ITEM_EXCHANGE_FIND_SELLGOODS_BY_ID] = HandleFindSellGoodsById;
        m_HandleMap[(int)CmdCode.ITEM_EXCHANGE_FIND_SELLGOODS] =HandleFindSellGoods;
        m_HandleMap[(int)CmdCode.ITEM_EXCHANGE_GET_PURCHASEGOODS_PRICE] =HandleGetPurchasePrice;
        m_HandleMap[(int)CmdCode.ITEM_EXCHANGE_SUBMIT_PURCHASEGOODS] = HandleSubmitOrders;
        m_HandleMap[(int)CmdCode.ITEM_EXCHANGE_MY_PURCHASEGOODS] = HandleFindMyOrders;
        m_HandleMap[(int)CmdCode.ITEM_EXCHANGE_FIND_PURCHASEGOODS] = HandleFindOrders;
        m_HandleMap[(int)CmdCode.ITEM_EXCHANGE_FIND_PURCHASEGOODS_BY_ID] = HandleFindOrdersById;
        m_HandleMap[(int)CmdCode.ITEM_STALL_GOODS_LIST] = HandleFindStallGoodsList;
        m_HandleMap[(int)CmdCode.ITEM_STALL_MY_SELL_LOG] = HandleStallGetLog;
        m_HandleMap[(int)CmdCode.ITEM_STALL_END] = HandleStallEnd;
        m_HandleMap[(int)CmdCode.ITEM_STALL_BUY_NOTICE] = HandleStallGoodsWasBoughtNotify;
        m_HandleMap[(int)CmdCode.ENTER_COLISEUM] = HandleEnterArena;
        m_HandleMap[(int)CmdCode.ENTER_COLISRUM_RANK] = HandleArenaRankList;
        m_HandleMap[(int)CmdCode.MAIL_LIST] = HandleFindMailList;
        m_HandleMap[(int)CmdCode.MAIL_DETAIL] = HandleGetMailDetail;
        m_HandleMap[(int)CmdCode.MAIL_NOTIFY] = HandleNewMailNotify;
        m_HandleMap[(int)CmdCode.MAIL_EXTRACT_ATTACHMENT_BY_TYPE] = HandleExtractAttachmentByType;
        m_HandleMap[(int)CmdCode.MAIL_GET_NUM] = HandleGetMailNum;
        m_HandleMap[(int)CmdCode.COUNTRY_GET_MEMBER_INFO] = HandleGetCountryMemberInfo;
        m_HandleMap[(int)CmdCode.COUNTRY_GET_COUNTRY_INFO] = HandleGetCountryInfo;
        m_HandleMap[(int)CmdCode.GAME_PUSH_NOTICE] = HandlePushNotice;
        m_HandleMap[(int)CmdCode.GAME_PUSH_MEASSAGE_BOX] =HandlePushMessageBoxNotify;
        // The three GAME_PUSH data codes deliver raw file bytes. TestHandleTableData reloads the
        // static CSV tables, TestHandleMapData stores map files and TestHandleXmlData feeds the
        // emitter definitions to FlyEmitterManager.
        m_HandleMap[(int)CmdCode.GAME_PUSH_EXCEL_DEFINE] = TestHandleTableData;
        m_HandleMap[(int)CmdCode.GAME_PUSH_MAP_DATA] = TestHandleMapData;
        m_HandleMap[(int)CmdCode.GAME_PUSH_XML_DATA] = TestHandleXmlData;
    }

    /// <summary>
    /// Explicit interface implementation, so it can be called only through an ILogicHandleMessage
    /// reference. Negative IDs are skipped outright, and IDs with no registered handler are dropped
    /// without a log. For example, a message whose m_nMsgID equals (int)CmdCode.HERO_ADD runs
    /// HandleHeroAdd synchronously on the caller's thread.
    /// </summary>
    void ILogicHandleMessage.ClientHandleMessage(CNetRecvMsg msg)
    {
        if (msg.m_nMsgID >= 0)
        {
            OnHandleOneMessage onHandleOneMessage = null;
            // TryGetValue leaves the out variable null when the key is absent, and the null check
            // below turns that case into a no-op.
            m_HandleMap.TryGetValue(msg.m_nMsgID , out onHandleOneMessage);
            if (onHandleOneMessage != null)
            {
                onHandleOneMessage(msg);
            }
        }
    }
    /// <summary>
    /// Handles the server's generic reply envelope. A non-zero result is shown to the player as a
    /// failure message together with the command code and the server's resultInfo. A zero result is
    /// routed by command code to the matching MsgHandler success callback. Some codes are
    /// deliberately accepted without any action, and any other code shows a message box.
    /// </summary>
    private void HandleCommonResult (CNetRecvMsg msg)
    {
        S2CCommontMsg commonMsg = msg.DeSerializeProtocol<S2CCommontMsg>();
        int cmdCode = commonMsg.cmdCode;
        int rst = commonMsg.result;
        string rstInfo = commonMsg.resultInfo;
        // Any non-zero result counts as failure. The method returns before the switch, so no
        // success callback runs. For example, result 2 for ITEM_SELL shows the error text, and
        // doItemSellResult is never called.
        if (rst != 0)
        {
            Singleton<MessageManager>.Instance.ShowInfo( "协议【" + cmdCode + "】请求结果失败，错误信息:" + rstInfo );
            return;
        }

        // The int is cast to CmdCode without validation. A value that is not a listed enum member
        // simply falls through to the default branch.
        switch ((CmdCode)cmdCode)
        {
            case CmdCode.PLAT_LOGIN:
                {
                    MsgHandler.doPlatformLoginResult ();
                }break;
            case CmdCode.GAME_PRIME_LOGIN:
                {
                    MsgHandler.NotifyGameLoginResult ();
                }break;
            case CmdCode.GAME_CREATE_HERO:
                {
                    MsgHandler.doCreateRoleResult ();
                }break;
            case CmdCode.HERO_GODHOOD_UP:
                {
                    MsgHandler.NotifyHeroGodhoodUp();
                }break;
            case CmdCode.HERO_GODHOOD_RESET:
                {
                    MsgHandler.NotifyHeroGodhoodReset();
                }break;
            case CmdCode.NEW_HERO_BUY:
                {
                    MsgHandler.doHeroFixRecruitResult ();
                }break;
            case CmdCode.EXCHANGE_HERO:
                {
                    MsgHandler.doHeroSoulRecruitResult ();
                }break;
            case CmdCode.PRIME_SET_FIGTH_HERO:
                {
                    MsgHandler.doHeroFightPosResult ();
                }break;
            case CmdCode.HERO_SKILL_SET_POS:
                {
                    MsgHandler.doSkillOperateResult ();
                }break;
            case CmdCode.HERO_SKILL_LEARN:
                {
                    MsgHandler.doSkillLearnResult ();
                }break;
            case CmdCode.SCENE_MAP_LEAVE:
                {
                    MsgHandler.NotifyExitSceneCity ();
                }break;
            case CmdCode.GUILD_SKILL_LEARN:
                {
                    MsgHandler.doBuildingUpgradeResult ();
                }break;
            case CmdCode.ITEM_EQUIP:
                {
                    MsgHandler.doItemEquipResult ();
                }break;
            // Automatic equipping reuses the same result callback as manual equipping, so the UI
            // cannot tell the two apart from this path.
            case CmdCode.ITEM_EQUIP_AUTO:
                {
                    MsgHandler.doItemEquipResult ();
                }break;
            case CmdCode.ITEM_UNLOAD:
                {
                    MsgHandler.doItemUnEquipResult ();
                }break;
            case CmdCode.ITEM_SELL:
                {
                    MsgHandler.doItemSellResult ();
                }break;
            case CmdCode.ITEM_INLAY_REPICK_GEM:
                {
                    MsgHandler.doItemInlayReplaceResult ();
                }break;
            case CmdCode.ITEM_RESOLVE:
                {
                    MsgHandler.doItemDecomResult ();
                }break;
            case CmdCode.ITEM_IDENTIFY:
                {
                    MsgHandler.doItemIndentifyResult ();
                }break;
            case CmdCode.ITEM_COMPOSITEN:
                {
                    MsgHandler.doItemComposeResult ();
                }break;
            case CmdCode.ITEM_USE:
                {
                    MsgHandler.doItemUseResult ();
                }break;
            // This empty case, and the similar ones below, acknowledges success without any client
            // reaction. Listing them here keeps these codes out of the default branch, which would
            // otherwise pop up a message box.
            case CmdCode.ITEM_CLEAN_NEW_TAG:
                {
                }break;
            case CmdCode.FRIEND_ADD:
                {
                    MsgHandler.DoAddFriendResult();
                }break;
            case CmdCode.FRIEND_DELETE:
                {
                    MsgHandler.DoDeleteFriendResult();
                }break;
            case CmdCode.FRIEND_SHIELD:
                {
                    MsgHandler.DoShieldFriendResult();
                }break;
            case CmdCode.FRIEND_OFF_SHIELD:
                {
                    MsgHandler.DoOffShieldFriendResult();
                }break;
            case CmdCode.ITEM_EXCHANGE_RETRIEVE_SELLGOODS:
                {
                    MsgHandler.DoRetrieveSellGoodsResult();
                }break;
            case CmdCode.ITEM_EXCHANGE_BUY_SELLGOODS:
                {
                    MsgHandler.DoBuySellGoodsResult();
                }break;
            case CmdCode.ITEM_EXCHANGE_CANCEL_PURCHASEGOODS:
                {
                    MsgHandler.DoRetrieveOrderResult();
                }break;
            case CmdCode.ITEM_EXCHANGE_PROVIDE_PURCHASEGOODS:
                {
                    MsgHandler.DoProvideGoodsResult();
                }break;
            case CmdCode.ITEM_STALL_BUY_GOODS:
                {
                    MsgHandler.DoStallGoodsBuyResult();
                }break;
            case CmdCode.ITEM_STALL_START:
                {
                    MsgHandler.DoStallStartResult();
                }break;
            // The hunt boss fight and chest replies need no reaction on success. Updated hunt
            // state arrives separately through HUNT_UPDATE.
            case CmdCode.PK_HUNT_BOSS:
            case CmdCode.OPEN_HUNT_CHESTS:
            case CmdCode.RECEIVE_HUNT_CHESTS:{}break;
            case CmdCode.APPLY_COLISEUM:{}break;
            case CmdCode.QUIT_APPLY_COLISEUM:
                {
                    MsgHandler.doQuitArenaApplyResult();
                }break;
            case CmdCode.MAIL_EXTRACT_ATTACHMENT:
                {
                    MsgHandler.DoGetAttachmentResult();
                }break;
            case CmdCode.MAIL_SEND_PLAYER:
                {
                    MsgHandler.DoSendPlayerMailResult();
                }break;
            case CmdCode.MAIL_SEND_GM:
                {
                    MsgHandler.DoSendGmMailResult();
                }break;
            case CmdCode.MAIL_DELETE:
                {
                    MsgHandler.DoDeleteMailResult();
                }break;
            case CmdCode.GAME_PUSH_MEASSAGE_BOX:
                {
                    MsgHandler.DoPushMessageResult();
                }break;
            // Successful movement and team requests need no action here. The resulting team
            // changes arrive as separate SCENE_TEAM_NOTICE_* and SCENE_TEAM_CHENAGE_CAPTAIN
            // messages, which are registered in the map.
            case CmdCode.SCENE_MAP_MOVE:
            case CmdCode.SCENE_TEAM_INVITE:
            case CmdCode.SCENE_TEAM_REMOVE_MEMBER:
            case CmdCode.SCENE_TEAM_CHENAGE_CAPTAIN:
            case CmdCode.SCENE_TEAM_EXIT:
            {
            }break;
            // Reached for a successful result whose command code has no case above. A new
            // MessageBox shows the command code, so the unhandled reply is visible on screen
            // instead of vanishing.
            default:
                {
                    MessageBox mb = new MessageBox();
                    mb.Show("协议【" + cmdCode + "】请求结果已下发,客户端还未做任何处理");
                }break;
        }
        
    }

    /// <summary>
    /// Stores the highest server id the server reports and builds a ServerInfo from the area it
    /// returns. That server becomes the last selected one only when none is remembered or the
    /// remembered one has a ServerID of 0 or less. A player's earlier valid choice is therefore
    /// kept.
    /// </summary>
    void HandleGameStartCheck(CNetRecvMsg msg)
    {
        S2CLoginServerCheck check = msg.DeSerializeProtocol<S2CLoginServerCheck>();
        Singleton<UserInfo>.Instance.MaxServerNum = check.maxServerId;
        ServerInfo serverInfo = new ServerInfo();
        serverInfo.updateData(check.area);
        // The null test runs first, so the ServerID property is read only on a non-null object.
        if (Singleton<UserInfo>.Instance.LastSelectServerInfo == null || Singleton<UserInfo>.Instance.LastSelectServerInfo.ServerID <= 0)
        {
            Singleton<UserInfo>.Instance.LastSelectServerInfo = serverInfo;
        }
    }
    /// <summary>
    /// Converts every AreaInfo into a ServerInfo, in the order received, and hands the whole list
    /// to doServerListResult. An empty area list still produces a call with an empty list.
    /// </summary>
    void handleServerListResult(CNetRecvMsg msg)
    {
        S2CAreaList sAreaList = msg.DeSerializeProtocol<S2CAreaList>();
        List<AreaInfo> infoList =  sAreaList.areas;
        List<ServerInfo> serverInfoList = new List<ServerInfo>();
        for (int i = 0;i< infoList.Count;i++)
        {
            AreaInfo area = infoList[i];
            ServerInfo serverInfo = new ServerInfo();
            serverInfo.updateData(area);
            serverInfoList.Add(serverInfo);
        }
        MsgHandler.doServerListResult(serverInfoList);
    }
    /// <summary>
    /// Saves the platform token on the UserInfo singleton before the next login step is triggered,
    /// so the token is already stored when doLoginGameServerCheck runs.
    /// </summary>
    void HandlePlatformLogin(CNetRecvMsg msg)
    {
        S2CLogin alLogin = msg.DeSerializeProtocol<S2CLogin>();
        Singleton<UserInfo>.Instance.Token = alLogin.token;
        //login game server , get server list
        MsgHandler.doLoginGameServerCheck();
    }
    /// <summary>
    /// Records the game-side identity and whether the account already has a character. For example,
    /// roleNum 0 sets isHasRole to false and roleNum 2 sets it to true. It then fires the same
    /// doPlatformLoginResult callback that a successful PLAT_LOGIN common result fires.
    /// </summary>
    void HandleCheckLogin(CNetRecvMsg msg)
    {
        S2CCheckLogin login = msg.DeSerializeProtocol<S2CCheckLogin>();
        Singleton<UserInfo>.Instance.ClientID = login.guildId;
        Singleton<UserInfo>.Instance.isHasRole = login.roleNum > 0;
        MsgHandler.doPlatformLoginResult();
    }
    /// <summary>
    /// Replaces ClientID with the id of the newly created guild before notifying, so any listener
    /// reacting to doCreateSocietyResult already sees the new id.
    /// </summary>
    void HandleCreateGuildResult(CNetRecvMsg msg)
    {
        S2CGuildCreate create = msg.DeSerializeProtocol<S2CGuildCreate>();
        Singleton<UserInfo>.Instance.ClientID = create.guildId;
        MsgHandler.doCreateSocietyResult();
    }
    /// <summary>
    /// Builds the local player's guild from the full login snapshot. The guild object is created
    /// before the packet is read, and if GameWorld.MyGuild is still null the method logs and
    /// returns without deserializing anything. Heroes are added first, then guild attributes,
    /// equipped items and guild skills. Store items are then requested separately, and the scene
    /// type is recorded for later use.
    /// </summary>
    void HandleLoginNotify(CNetRecvMsg msg)
    {
        //create my guild first
        Singleton<GameWorld>.Instance.CreateMyGuild();
        GameGuild myGuild = GameWorld.MyGuild;
        if (myGuild == null)
        {
            Debug.LogError("HandleGuildInfo() myGuild is null!!!!!!!!");
            return;
        }
        //get all the attribute from packet , add to guild
        S2CLoginNotify loginNotify = msg.DeSerializeProtocol<S2CLoginNotify>();
        //hero
        List<Hero> figthHeros = loginNotify.figthHeros;
        // Fighting heroes come with full Hero data and are tagged PRIME_INFO. Each one is
        // initialised with InitParam only after its attributes are filled, and only then added to
        // the guild.
        for (int i = 0; i < figthHeros.Count; i++)
        {
            GameHero gameHero = GameActor.CreateGameActor(ACTOR_TYPE.TYPE_PLAYER) as GameHero;
            gameHero.UpdateAttribute(figthHeros[i],CmdCode.PRIME_INFO);
            gameHero.InitParam();
            myGuild.AddHero(gameHero);
        }
        List<HeroBase> freeHeroBases = loginNotify.allNotFigthHeroBases;
        // Heroes outside the fight lineup arrive only as HeroBase records, so only base attributes
        // are applied through UpdateAttributeBase before InitParam. Both lists end up in the same
        // guild hero collection.
        for (int i = 0; i < freeHeroBases.Count;i++)
        {
            GameHero gameHero = GameActor.CreateGameActor(ACTOR_TYPE.TYPE_PLAYER) as GameHero;
            gameHero.UpdateAttributeBase(freeHeroBases[i]);
            gameHero.InitParam();
            myGuild.AddHero(gameHero);
        }
        //guild
        Guild guidData = loginNotify.guild;
        // Guild-level attributes are applied after all heroes have been added.
        myGuild.UpdateAttributeByJava(guidData);
        //item
        List<Item> itemList = loginNotify.equipItems;
        // Only equipped items come in the login packet. Each becomes a fresh ActorItem filled from
        // the protocol Item and added to the guild.
        for (int i = 0; i < itemList.Count;i++)
        {
            Item item = itemList[i];
            ActorItem actorItem = ActorItem.CreateItem();
            actorItem.UpdateAttributeByJava(item);
            myGuild.AddItem(actorItem);
        }
        //skill
        List<Proto_JavaNet.GuildSkill> skillList = loginNotify.skills;
        // Guild skills are rebuilt from position, model id and level. HandleGuildBuildingUpdate
        // later finds them by that same position.
        for (int i = 0;i< skillList.Count;i++)
        {
            Proto_JavaNet.GuildSkill guildSkill = skillList[i];
            GuildSkill skill = GuildSkill.CreateGuildSkill(guildSkill.position, guildSkill.modelId, guildSkill.level);
            myGuild.AddSkill(skill);
        }
        //quest load all item
        int itemCount = loginNotify.allItemCount;
        // Asks the asynchronous manager to fetch the rest of the store, using the total item count
        // from the packet. Those items come back through ITEM_STROE_LIST and are added by
        // HandleItemStroeList.
        Singleton<AsynManager>.Instance.QuestStoreItemList(loginNotify.allItemCount);
        //show which scene
        GameWorld.gLoginServerSceneType = (e_type_scene)loginNotify.sceneType;
    }
    /// <summary>
    /// Applies a full guild attribute update to the existing local guild. It requires MyGuild to
    /// exist already, because there is no null check here.
    /// </summary>
    void HandleGuildUpdate(CNetRecvMsg msg)
    {
        S2CGuildUPdateNotify notify = msg.DeSerializeProtocol<S2CGuildUPdateNotify>();
        GameWorld.MyGuild.UpdateAttributeByJava(notify.guild);
    }

    /// <summary>
    /// Puts the client back into the scene the server says it is in. A guild scene switches to
    /// STATE_GUIDE with a fade, but only if that state is not already active, so no redundant
    /// transition runs. A city scene reloads the city data. A battle scene rebuilds the battle with
    /// the SCENE_REFURBISH tag. Any other scene type does nothing.
    /// </summary>
    void HandleSceneRefresh(CNetRecvMsg msg)
    {
        S2CSceneRefurbish refurbish = msg.DeSerializeProtocol<S2CSceneRefurbish>();
        e_type_scene refurbishType = (e_type_scene)refurbish.sceneType;
        switch (refurbishType)
        {
            case e_type_scene.Guild:
            {
                if (Singleton<StateManager>.Instance.GetStateType () != StateManager.StateDefine.STATE_GUIDE)
                {
                    Singleton<StateTransform>.Instance.TransformState (StateManager.StateDefine.STATE_GUIDE, StateTransform.TransformType.FadeInOut);
                }
            }break;
            case e_type_scene.City:
            {
                Common_HandleSceneCity(refurbish.sceneData);
            }break;
            case e_type_scene.Battle:
            {
                Common_HandleBattleData(refurbish.battleData , CmdCode.SCENE_REFURBISH);
            }break;
        }
    }
    /// <summary>
    /// Wraps each training power from the server in a Power object and passes the list to the UI.
    /// The hero itself is not changed here; its stored training list changes only when a save or
    /// reset message arrives.
    /// </summary>
    void HandleHeroTrainingStart(CNetRecvMsg msg)
    {
        S2CTriaining training = msg.DeSerializeProtocol<S2CTriaining>();
        int roleId = training.heroMiniId;
        List<Power> trainingList = new List<Power>();
        for (int i = 0; i < training.trainingPowers.Count;i++)
        {
            trainingList.Add(new Power(training.trainingPowers[i]));
        }
        MsgHandler.NotifyHeroTrainingStart(trainingList);
    }
    /// <summary>
    /// Commits the trained powers to the hero identified by heroMiniId. If the hero is missing
    /// locally, it logs and returns, and the UI gets no save notification.
    /// </summary>
    void HandleHeroTrainingSave(CNetRecvMsg msg)
    {
        S2CTriainingSave save = msg.DeSerializeProtocol<S2CTriainingSave>();
        int roleId = save.heroMiniId;
        GameHero hero = GameWorld.MyGuild.GetHeroByRoleId(roleId);
        if (hero == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        hero.SetTrainingPowerList(save.trainingPowers);
        MsgHandler.NotifyHeroTrainingSave();
    }
    /// <summary>
    /// Clears the stored training powers of the hero named in the packet. As with saving, an
    /// unknown hero logs and skips the notification.
    /// </summary>
    void HandleHeroTrainingReset(CNetRecvMsg msg)
    {
        S2CTriainingReset rst = msg.DeSerializeProtocol<S2CTriainingReset>();
        int roleId = rst.heroMiniId;
        GameHero hero = GameWorld.MyGuild.GetHeroByRoleId(roleId);
        if (hero == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        hero.ClearTrainingPowerList();
        MsgHandler.NotifyHeroTrainingReset();
    }

    /// <summary>
    /// Only the first id in dataIds is used. An empty list returns without building a hero or
    /// notifying. The cached hero is built from the table at Grade_D and replaces whatever
    /// gUICacheHero held before.
    /// </summary>
    void HandleHeroFixRecruitList(CNetRecvMsg msg)
    {
        S2CNewHeroList nhl = msg.DeSerializeProtocol<S2CNewHeroList>();
        if (nhl.dataIds.Count <= 0)
            return;
        int roleId = nhl.dataIds[0];
        GameWorld.gUICacheHero = GameHero.CreateTableHero(roleId, e_type_heroGrade.Grade_D);
        MsgHandler.doHeroFixRecruitList();
    }
    /// <summary>
    /// Creates a new player-type actor, fills it from the full Hero data with the HERO_ADD tag,
    /// initialises it and adds it to the guild. The server's info text is shown only when it is not
    /// empty. Equals is called on the field itself, so it has to be non-null.
    /// </summary>
    void HandleHeroAdd(CNetRecvMsg msg)
    {
        S2CNewHeroGet nhg = msg.DeSerializeProtocol<S2CNewHeroGet>();
        GameHero gameHero = GameActor.CreateGameActor(ACTOR_TYPE.TYPE_PLAYER) as GameHero;
        Hero hero = nhg.hero;
        gameHero.UpdateAttribute(hero, CmdCode.HERO_ADD);
        gameHero.InitParam();
        GameWorld.MyGuild.AddHero(gameHero);

        if (!nhg.info.Equals(string.Empty))
        {
            Singleton<MessageManager>.Instance.ShowInfo(nhg.info);
        }
    }
    /// <summary>
    /// Finds the hero by the miniId inside the base record and refreshes it with the HERO_INFO tag.
    /// CheckTable then runs on the updated data, and the UI is notified. An unknown hero logs and
    /// returns without notifying.
    /// </summary>
    void HandleHeroInfo(CNetRecvMsg msg)
    {
        S2CHeroInfo info = msg.DeSerializeProtocol<S2CHeroInfo>();
        int minId = info.hero.@base.miniId;
        GameHero gameHero = GameWorld.MyGuild.GetHeroByRoleId(minId);
        if (gameHero == null)
        {
            Debug.LogError("hero = null?");
            return;
        }
        gameHero.UpdateAttribute(info.hero, CmdCode.HERO_INFO);
        gameHero.CheckTable();
        MsgHandler.doHeroInfo();
    }
    /// <summary>
    /// Carries no payload handling. It only forwards the upgrade event to the UI.
    /// </summary>
    void HandleHeroUpGrade(CNetRecvMsg msg)
    {
        MsgHandler.doHeroUpGrade();
    }
    /// <summary>
    /// Same lookup and update as HandleHeroInfo but with the HERO_UPDATE tag. It ends with
    /// CheckTable and sends no UI notification.
    /// </summary>
    void HandleHeroUpdate(CNetRecvMsg msg)
    {
        S2CHeroUpdate update = msg.DeSerializeProtocol<S2CHeroUpdate>();
        Hero hero = update.hero;
        int minId = hero.@base.miniId;
        GameHero gameHero = GameWorld.MyGuild.GetHeroByRoleId(minId);
        if (gameHero == null)
        {
            Debug.LogError("hero = null?");
            return;
        }
        gameHero.UpdateAttribute(hero, CmdCode.HERO_UPDATE);
        gameHero.CheckTable();
    }

    /// <summary>
    /// Inserts or updates one hero skill, keyed by its model id. A skill the hero lacks is created
    /// with the received levels and added. UpdateData then runs on both paths, so a new skill
    /// receives the same level values twice.
    /// </summary>
    void HandleSkillUpdate(CNetRecvMsg msg)
    {
        S2CHeroSkillUpdate update = msg.DeSerializeProtocol<S2CHeroSkillUpdate>();
        sHeroSkill skill = update.skill;
        int heroId = skill.heroMiniId;
        int modelId = skill.modelId;
        int level = skill.level;
        int level2 = skill.level2;
        GameHero gameHero = GameWorld.MyGuild.GetHeroByRoleId(heroId);
        if (gameHero == null)
        {
            Debug.LogError("hero = null?");
            return;
        }
        ActorSkill actorSkill = gameHero.GetSkillById(modelId);
        if (actorSkill == null)
        {
            actorSkill = ActorSkill.CreateActorSkill(modelId, level, level2);
            gameHero.AddSkill(actorSkill);
        }
        actorSkill.UpdateData(level, level2);
    }
    /// <summary>
    /// Replaces a hero's entire skill list. The hero is taken from the first entry's heroMiniId, so
    /// all entries are treated as belonging to one hero. An empty list, or an unknown hero, logs
    /// and returns before anything is cleared, which keeps the existing skills intact.
    /// </summary>
    void HandleSkillReset(CNetRecvMsg msg)
    {
        S2CHeroSkillReset sr = msg.DeSerializeProtocol<S2CHeroSkillReset>();
        List<sHeroSkill> skills = sr.skills;
        if (skills.Count <= 0)
        {
            Debug.LogError(string.Empty);
            return;
        }
        int minId = skills[0].heroMiniId;
        GameHero gameHero = GameWorld.MyGuild.GetHeroByRoleId(minId);
        if (gameHero == null)
        {
            Debug.LogError("hero = null?");
            return;
        }
        // The clear comes before the rebuild, so after this loop the hero holds exactly the skills
        // listed in the packet.
        gameHero.ClearSkillList();
        for (int i = 0; i < skills.Count; i++)
        {
            sHeroSkill skill = skills[i];
            int heroId = skill.modelId;
            int level = skill.level;
            int level2 = skill.level2;
            ActorSkill actorSkill = ActorSkill.CreateActorSkill(heroId, level , level2);
            gameHero.AddSkill(actorSkill);
        }
        MsgHandler.doSkillResetResult();
    }

    /// <summary>
    /// Lazily creates the shared static ExchangeSoulData the first time the exchange screen is
    /// entered, then refreshes it. Later visits reuse the same instance, and the very same object
    /// is passed to the UI.
    /// </summary>
    void HandleEnterHeroExchangeSoul(CNetRecvMsg msg)
    {
        S2CEnterExchangeSoul es = msg.DeSerializeProtocol<S2CEnterExchangeSoul>();
        if (ExchangeSoulData.curExchangeSoulData == null)
        {
            ExchangeSoulData.curExchangeSoulData = new ExchangeSoulData();
        }
        ExchangeSoulData.curExchangeSoulData.updateData(es);
        MsgHandler.doEnterHeroExchangeSoulResult(ExchangeSoulData.curExchangeSoulData);
    }

    void HandleSoulExchangeResult(CNetRecvMsg msg)
    {
        S2CExchangeSoul es = msg.DeSerializeProtocol<S2CExchangeSoul>();
        int oldId = es.recruitSoulId;
        int newId = es.newRecruitSoulId;
        // If the exchange screen was never entered, there is no data to update, so the result is
        // dropped without a notification.
        if (ExchangeSoulData.curExchangeSoulData == null) return;
        ExchangeSoulData.curExchangeSoulData.updateExchangeObj(oldId, newId);
        MsgHandler.doSoulExchangeResult();
    }

    void HandleRefreshSoulResult(CNetRecvMsg msg)
    {
        S2CRefreshSoul rs = msg.DeSerializeProtocol<S2CRefreshSoul>();
        List<int> heroList = rs.recruitIds;
        // Same guard as the exchange result: the recruitable hero list is re-initialised only on
        // data that already exists.
        if (ExchangeSoulData.curExchangeSoulData == null) return;
        ExchangeSoulData.curExchangeSoulData.InitHeroList(heroList);
        MsgHandler.doRefreshSoulResult();
    }

    /// <summary>
    /// Always replaces the static search data with a new instance holding the free count and free
    /// time, unlike the soul exchange screen, which reuses its instance.
    /// </summary>
    void HandleEnterHeroSearchResult(CNetRecvMsg msg)
    {
        S2CEnterRandomRecruit hs = msg.DeSerializeProtocol<S2CEnterRandomRecruit>();
        int freeCount = hs.freeCount;
        int freeTime = hs.freeTime;
        HeroSearchData.curHeroSearchData = new HeroSearchData();
        HeroSearchData.curHeroSearchData.updateData(freeCount, freeTime);
        MsgHandler.doEnterHeroSearchResult(HeroSearchData.curHeroSearchData);
    }

    /// <summary>
    /// Refreshes the free-search counters only if the search screen data exists, then builds a
    /// reward from every goods entry. doHeroSearchResult is called even when no goods were
    /// returned.
    /// </summary>
    void HandleHeroSearchResult(CNetRecvMsg msg)
    {
        S2CRandomRecruit hs = msg.DeSerializeProtocol<S2CRandomRecruit>();
        List<GoodsInfo> goodList = hs.goodsInfoList;
        int freeCount = hs.freeCount;
        int freeTime = hs.freeTime;
        if (HeroSearchData.curHeroSearchData != null)
        {
            HeroSearchData.curHeroSearchData.updateData(freeCount, freeTime);
        }
        HeroSearchReward heroSearchReward = new HeroSearchReward();
        for (int i = 0;i< goodList.Count;i++)
        {
            GoodsInfo goodWithType = goodList[i]; ;
            heroSearchReward.addRewardData(goodWithType);
        }
        MsgHandler.doHeroSearchResult(heroSearchReward);
    }

    /// <summary>
    /// Inserts or updates a guild building, keyed by slot position. An empty slot gets a new
    /// GuildSkill with model and level. An occupied slot receives only the new level through
    /// UpdateData(level, 0); its model id is not touched.
    /// </summary>
    void HandleGuildBuildingUpdate(CNetRecvMsg msg)
    {
        S2CGuildSkillUpdate update = msg.DeSerializeProtocol<S2CGuildSkillUpdate>();
        Proto_JavaNet.GuildSkill skill = update.skill;
        int pos = skill.position;
        int modelId = skill.modelId;
        int level = skill.level;
        GuildSkill guildSkill = GameWorld.MyGuild.GetSkillByPos(pos);
        if (guildSkill == null)
        {
            guildSkill = GuildSkill.CreateGuildSkill(pos, modelId, level);
            GameWorld.MyGuild.AddSkill(guildSkill);
        }
        else
        {
            guildSkill.UpdateData(level, 0);
        }
    }
    /// <summary>
    /// Removes whatever guild skill occupies the given position, then notifies the UI.
    /// </summary>
    public void HandleGuildBuildingDelete(CNetRecvMsg msg)
    {
        S2CGuildSkillDelete dele = msg.DeSerializeProtocol<S2CGuildSkillDelete>();
        int pos = dele.position;
        GameWorld.MyGuild.DeleteSkillByPos(pos);
        MsgHandler.doBuildingRemoveResult();
    }
    /// <summary>
    /// Shared by city entry and scene refresh. CheckSceneCity runs before scene_city is
    /// dereferenced, the scene data is loaded into it, and only then is the UI told the city was
    /// entered.
    /// </summary>
    void Common_HandleSceneCity (SceneData data)
    {
        SceneCity.CheckSceneCity();
        SceneCity.scene_city.LoadData(data);
        MsgHandler.NotifyEnterSceneCity ();
    }
    /// <summary>
    /// Registers a sand map point, with its id and met flag, for every world map entry through the
    /// static AddSandMapPoint, then notifies the UI once after the loop.
    /// </summary>
    void HandleSandMapList(CNetRecvMsg msg)
    {
        S2CGetWorldMap map = msg.DeSerializeProtocol<S2CGetWorldMap>();
        for (int i = 0;i<map.worldMapInfo.Count;i++)
        {
            Proto_JavaNet.WorldMapInfo wmi = map.worldMapInfo[i];
            int id = wmi.id;
            bool meet = wmi.isMeet;
            SandMapPoint spoint = new SandMapPoint(id,meet);
            SandMapPoint.AddSandMapPoint(spoint);
        }
        MsgHandler.NotifySandMapPointList();
    }
    /// <summary>
    /// Needs a loaded city scene. Without one, the line list is discarded with a log, and
    /// NotifyCityLineList is not called.
    /// </summary>
    void HandleCityLineList(CNetRecvMsg msg)
    {
        S2CCityLineList lineList = msg.DeSerializeProtocol<S2CCityLineList>();
        if (SceneCity.scene_city == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        SceneCity.scene_city.LoadLine(lineList);
        MsgHandler.NotifyCityLineList();
    }
    void HandleEnterCity(CNetRecvMsg msg)
    {
        S2CEnterMap sem = msg.DeSerializeProtocol<S2CEnterMap>();
        Common_HandleSceneCity(sem.data);
    }
    /// <summary>
    /// Checks for the city scene before deserializing. The guild that NotifyAddGuild creates for
    /// the arriving player is passed on to the UI.
    /// </summary>
    void HandleMapPlayerIn(CNetRecvMsg msg)
    {
        if (SceneCity.scene_city == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        S2CMapNoticePlayerIn notifyIn = msg.DeSerializeProtocol<S2CMapNoticePlayerIn>();
        GameGuild gameGuild = SceneCity.scene_city.NotifyAddGuild(notifyIn.player);
        MsgHandler.NotifyMapPlayerIn(gameGuild);
    }
    /// <summary>
    /// Removes the departing player by id from the current city. When no city scene exists, it logs
    /// and skips the notification.
    /// </summary>
    void HandleMapPlayerOut(CNetRecvMsg msg)
    {
        S2CMapNoticePlayerOut notifyOut = msg.DeSerializeProtocol<S2CMapNoticePlayerOut>();
        if (SceneCity.scene_city == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        SceneCity.scene_city.NotifyDelGuild(notifyOut.playerId);
        MsgHandler.NotifyMapPlayerOut();
    }
    /// <summary>
    /// Passes the whole status-change packet to the city scene, which applies it itself. No UI
    /// notification follows.
    /// </summary>
    void HandleMapPlayerChange(CNetRecvMsg msg)
    {
        S2CMapNoticePlayerChange playerChange = msg.DeSerializeProtocol<S2CMapNoticePlayerChange>();
        if (SceneCity.scene_city == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        SceneCity.scene_city.NotifyPlayerChange(playerChange);
    }
    /// <summary>
    /// Loads the full team snapshot into the city scene before telling the UI a team was created.
    /// </summary>
    void HandleTeamCreate(CNetRecvMsg msg)
    {
        S2CTeamUpdateAll playerIn = msg.DeSerializeProtocol<S2CTeamUpdateAll>();
        if (SceneCity.scene_city == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        SceneCity.scene_city.LoadTeam(playerIn.myTeam);
        MsgHandler.NotifyTeamCreate();
    }
    /// <summary>
    /// Clears the team from the city scene. The disband reason is cast from the packet's int to
    /// TeamDisbandType for the UI.
    /// </summary>
    void HandleTeamDisband(CNetRecvMsg msg)
    {
        S2CTeamDisband disband = msg.DeSerializeProtocol<S2CTeamDisband>();
        if (SceneCity.scene_city == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        SceneCity.scene_city.ClearTeam();
        MsgHandler.NotifyTeamDisband((TeamDisbandType)disband.type);
    }
    /// <summary>
    /// Adds the joining player to the city scene's team. When no city scene exists, it logs and
    /// skips the notification.
    /// </summary>
    void HandleTeamPlayerIn(CNetRecvMsg msg)
    {
         S2CTeamPlayerIn playerIn = msg.DeSerializeProtocol<S2CTeamPlayerIn>();
         if (SceneCity.scene_city == null)
         {
             Debug.LogError(string.Empty);
             return;
         }
         SceneCity.scene_city.NotifyTeamAddPlayer(playerIn.player);
         MsgHandler.NotifyTeamPlayerIn();

    }
    /// <summary>
    /// Removes a team member by player id. It uses the same city-scene guard as the other team
    /// handlers.
    /// </summary>
    void HandleTeamPlayerOut(CNetRecvMsg msg)
    {
        S2CTeamPlayerOut outPack =msg.DeSerializeProtocol<S2CTeamPlayerOut>();
        if (SceneCity.scene_city == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        SceneCity.scene_city.NotifyTeamDelPlayer(outPack.playerId);
        MsgHandler.NotifyTeamPlayerOut();
    }
    /// <summary>
    /// Records the new captain's player id in the city scene's team, then notifies the UI.
    /// </summary>
    void HandleTeamLeaderChange(CNetRecvMsg msg)
    {
        S2CTeamUpdateCaptain captain = msg.DeSerializeProtocol<S2CTeamUpdateCaptain>();
        if (SceneCity.scene_city == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        SceneCity.scene_city.NotifyTeamLeaderChange(captain.playerId);
        MsgHandler.NotifyTeamLeaderChange();
    }
    /// <summary>
    /// Matches each server task to a raid already known to the client through pointsid, updates it
    /// in place and collects it. Tasks with no known raid are skipped silently. For example, three
    /// tasks where one pointsid is unknown yield a list of two raids.
    /// </summary>
    void HandleRaidList(CNetRecvMsg msg)
    {
        S2CTaskList sTaskList = msg.DeSerializeProtocol<S2CTaskList>();
        List<TaskObj> tasks = sTaskList.tasks;
        List<Raid> raidList = new List<Raid>();
        for (int i = 0; i < tasks.Count; i++)
        {
            TaskObj taskObj = tasks[i];
            Raid raid = Raid.GetRaidByID(taskObj.pointsid);
            if (raid == null)
            {
                continue;
            }
            raid.update(taskObj);
            raidList.Add(raid);
        }
        MsgHandler.doRaidListResult (raidList);
    }
    /// <summary>
    /// Static MissionHuntData methods apply the packet and return the data object that is passed to
    /// the UI.
    /// </summary>
    void HandleEnterHuntMission(CNetRecvMsg msg)
    {
        S2CEnterHunting eh = msg.DeSerializeProtocol<S2CEnterHunting>();
        MissionHuntData huntData = MissionHuntData.DoHuntEnter(eh);
        MsgHandler.doEnterHuntMissionResult(huntData);
    }
    /// <summary>
    /// Probe results and general hunt updates both end in doHuntMissionUpdateResult, so the UI
    /// handles them through one path.
    /// </summary>
    void HandleHuntMissionSearch(CNetRecvMsg msg)
    {
        S2CProbeHunting eh = msg.DeSerializeProtocol<S2CProbeHunting>();
        MissionHuntData huntData = MissionHuntData.DoHuntUpdateSearchData(eh);
        MsgHandler.doHuntMissionUpdateResult(huntData);
    }
    void HandleHuntMissionUpdate(CNetRecvMsg msg)
    {
        S2CHuntUpdate hu = msg.DeSerializeProtocol<S2CHuntUpdate>();
        MissionHuntData huntData = MissionHuntData.DoHuntUpdate(hu);
        MsgHandler.doHuntMissionUpdateResult(huntData);
    }
    /// <summary>
    /// Builds a fresh Achievement for every entry from its id, fills it from the server object, and
    /// hands the full list to the UI.
    /// </summary>
    void HandleAchievementList (CNetRecvMsg msg)
    {
        S2CAchievementList acsL = msg.DeSerializeProtocol<S2CAchievementList>();
        List<AchievementObj> achiList = acsL.achievementks;

        List<Achievement> achievementList = new List<Achievement> ();
        for (int i = 0; i < achiList.Count; i++) 
        {
            AchievementObj achs = achiList[i];
            Achievement achievement = Achievement.CreateAchievement(achs.id);
            achievement.updateData (achs);
            achievementList.Add (achievement);
        }
        MsgHandler.doAchievementListResult (achievementList);
    }
    /// <summary>
    /// Builds two lists: the achievements just claimed, and the follow-up achievements the server
    /// reports next. Both are created fresh from ids, and both go to the UI in that order.
    /// </summary>
    void HandleAchiGetReward (CNetRecvMsg msg)
    {
        S2CAchievementReceive ars = msg.DeSerializeProtocol<S2CAchievementReceive>();
        List<AchievementObj> achiList = ars.receivedAchievementks;
        List<Achievement> achievedList = new List<Achievement> ();   //已经领取的
        for (int i = 0; i < achiList.Count; i++) 
        {
            AchievementObj achs = achiList[i];
            Achievement achievement = Achievement.CreateAchievement(achs.id);
            achievement.updateData (achs);
            achievedList.Add (achievement);
        }

        List<AchievementObj> nextAchiList = ars.nextAchievementks; 
        List<Achievement> nextAchievedList = new List<Achievement> ();
        for (int i = 0; i < nextAchiList.Count; i++) 
        {
            AchievementObj achs = nextAchiList[i];
            Achievement achievement = Achievement.CreateAchievement(achs.id);
            achievement.updateData (achs);
            nextAchievedList.Add (achievement);
        }

        MsgHandler.doAchievementRewardResult (achievedList,nextAchievedList);
    }
    /// <summary>
    /// Creates a new Activity per server entry, using its id, and fills it. The list order follows
    /// the packet.
    /// </summary>
    void HandleActivityList (CNetRecvMsg msg)
    {
        S2CActivityList acv = msg.DeSerializeProtocol<S2CActivityList>();
        List<ActivityObj> activityObjList = acv.activitys;
        List<Activity> activityList = new List<Activity> ();

        for (int i = 0; i < activityObjList.Count; i++) 
        {
            ActivityObj acts = activityObjList[i];
            Activity activity = Activity.CreateActivity(acts.id);
            activity.updateData (acts);
            activityList.Add (activity);
        }
        MsgHandler.doActivityListResult(activityList);
    }
   /// <summary>
   /// The sorted show list is fetched before any activity is updated. Each claimed activity is then
   /// looked up by id among existing activities and updated in place, and unknown ids are skipped.
   /// Both lists are passed to the UI together.
   /// </summary>
   void  HandleActivityGetReward(CNetRecvMsg msg)
    {
        S2CActivityReceive acr = msg.DeSerializeProtocol<S2CActivityReceive>();
        List<Activity> activeList = new List<Activity>();  //领取到的活动列表
        List<Activity> changeActive = Activity.GetActivityShowList();   //排序好的活动列表
        List<ActivityObj> actsList = acr.activitys;  //活动信息

        for (int i = 0; i < actsList.Count; i++)
        {
            ActivityObj acts = actsList[i];
            Activity hactive = Activity.GetActivityByID(acts.id);
            if (hactive == null)
            {
                continue;
            }

            hactive.updateData(acts);  //把新接收的信息写入
            activeList.Add(hactive);
        }
        MsgHandler.doActivityRewardResult(activeList, changeActive);
    }
    void HandleChatStatusUpdate(CNetRecvMsg msg)
    {
        S2CChatResultMsg chatStatusMp = msg.DeSerializeProtocol<S2CChatResultMsg>();
        int chatCount = chatStatusMp.chatCount;
    }
    /// <summary>
    /// Null entries in the incoming chat list are skipped. Each remaining one is stored by
    /// ChatMsg.AddChatMsg, and the returned display message is collected for a single UI
    /// notification.
    /// </summary>
    void HandleChatMsg(CNetRecvMsg msg)
    {
        S2CChatCommonMsg commonMsg = msg.DeSerializeProtocol<S2CChatCommonMsg>();
        List<ChatMsgInfo> infoList = commonMsg.charMsgInfo;
        List<ChatMsg> chatList = new List<ChatMsg>();
        for (int i = 0; i < infoList.Count; i++)
        {
            ChatMsgInfo info = infoList[i];
            if (info == null)
            {
                continue;
            }
            ChatMsg showMsg = ChatMsg.AddChatMsg(info);
            chatList.Add(showMsg);
        }
        MsgHandler.doChatReciveNotify(chatList);
    }
    /// <summary>
    /// Stores the server's friend cap in the static Friend.maxFriendNum before building the list.
    /// Each FriendInfo becomes a GameGuild through Friend.CreateFriend.
    /// </summary>
    void HandleGetFriendList(CNetRecvMsg msg)
    {
        S2CGetFriendList friendMsg = msg.DeSerializeProtocol<S2CGetFriendList>();
        List<GameGuild> guildList = new List<GameGuild>();
        List<FriendInfo> friendLIst = friendMsg.friends;
        int maxNum = friendMsg.maxFriendNum;
        Friend.maxFriendNum = maxNum;
        for (int i = 0; i < friendLIst.Count;i++)
        {
            GameGuild gameGuid = Friend.CreateFriend(friendLIst[i]);
            guildList.Add(gameGuid);
        }
        MsgHandler.DoGetFriendListResult(guildList);
    }
    /// <summary>
    /// Same conversion as the friend list, but the results are search matches, and the friend cap
    /// is not changed.
    /// </summary>
    void HandleSearchFriendList(CNetRecvMsg msg)
    {
        S2CFindFriendList searchMsg = msg.DeSerializeProtocol<S2CFindFriendList>();
        List<GameGuild> guildList = new List<GameGuild>();
        List<FriendInfo> friendLIst = searchMsg.friends;
        for (int i = 0; i < friendLIst.Count; i++)
        {
            GameGuild gameGuid = Friend.CreateFriend(friendLIst[i]);
            guildList.Add(gameGuid);
        }
        MsgHandler.DoSearchFriendListResult(guildList);
    }

    /// <summary>
    /// Converts the goods the server accepted for sale into client Goods objects and passes them to
    /// the UI.
    /// </summary>
    void HandleSubmitSellGoods(CNetRecvMsg msg)
    {
        S2CSellSubmit submitMsg = msg.DeSerializeProtocol<S2CSellSubmit>();
        List<Goods> goods = new List<Goods>();
        List<Proto_JavaNet.Goods> goodsList = submitMsg.goodsList;
        for (int i = 0; i < goodsList.Count; i++)
        {
            Goods good = Goods.CreateGoods(goodsList[i]);
            goods.Add(good);
        }
        MsgHandler.DoSubmitSellGoodsResult(goods);
    }
    /// <summary>
    /// Converts the player's own listed goods into client Goods objects.
    /// </summary>
    void HandleFindMySellGoods(CNetRecvMsg msg)
    {
        S2CSellMyList submitMsg = msg.DeSerializeProtocol<S2CSellMyList>();
        List<Goods> goods = new List<Goods>();
        List<Proto_JavaNet.Goods> goodsList = submitMsg.goodsList;
        for (int i = 0; i < goodsList.Count; i++)
        {
            Goods good = Goods.CreateGoods(goodsList[i]);
            goods.Add(good);
        }
        MsgHandler.DoFindMySellGoodsResult(goods);
    }
    /// <summary>
    /// A lookup by id returns a single goods record, which is converted and forwarded.
    /// </summary>
    void HandleFindSellGoodsById(CNetRecvMsg msg)
    {
        S2CFindGoodsById findMsg = msg.DeSerializeProtocol<S2CFindGoodsById>();
        Proto_JavaNet.Goods goodsJava = findMsg.goods;
        Goods goods = Goods.CreateGoods(goodsJava);
        MsgHandler.DoFindSellGoodsByIdResult(goods);
    }
    /// <summary>
    /// allCount is the server's total number of matches, which can be larger than the goods in this
    /// packet. Both values go to the UI, for example for paging.
    /// </summary>
    void HandleFindSellGoods(CNetRecvMsg msg)
    {
        S2CFindGoods findMsg = msg.DeSerializeProtocol<S2CFindGoods>();
        List<Goods> goods = new List<Goods>();
        List<Proto_JavaNet.Goods> goodsList = findMsg.goodsList;
        int count = findMsg.allCount;
        for (int i = 0; i < goodsList.Count; i++)
        {
            Goods good = Goods.CreateGoods(goodsList[i]);
            goods.Add(good);
        }
        MsgHandler.DoFindSellGoodsResult(count, goods);
    }
    /// <summary>
    /// Forwards the single price value the server returns for the purchase request.
    /// </summary>
    void HandleGetPurchasePrice(CNetRecvMsg msg)
    {
        S2CGetPurchasePrice getMsg = msg.DeSerializeProtocol<S2CGetPurchasePrice>();
        int price = getMsg.price;//商质原，badge
        MsgHandler.DoGetPurchasePriceResult(price);
    }
    /// <summary>
    /// Converts the orders the server accepted into client Order objects.
    /// </summary>
    void HandleSubmitOrders(CNetRecvMsg msg)
    {
        S2COrderSubmit submitMsg = msg.DeSerializeProtocol<S2COrderSubmit>();
        List<Order> orders = new List<Order>();
        List<Proto_JavaNet.PurchaseOrder> orderList = submitMsg.orders;
        for (int i = 0; i < orderList.Count; i++)
        {
            Order good = Order.CreateOrder(orderList[i]);
            orders.Add(good);
        }
        MsgHandler.DoSubmitOrderResult(orders);
    }
    /// <summary>
    /// Converts the player's own purchase orders into client Order objects.
    /// </summary>
    void HandleFindMyOrders(CNetRecvMsg msg)
    {
        S2COrderMyList findMsg = msg.DeSerializeProtocol<S2COrderMyList>();
        List<Order> orders = new List<Order>();
        List<Proto_JavaNet.PurchaseOrder> orderList = findMsg.orders;
        for (int i = 0; i < orderList.Count; i++)
        {
            Order good = Order.CreateOrder(orderList[i]);
            orders.Add(good);
        }
        MsgHandler.DoFindMyOrderResult(orders);
    }
    /// <summary>
    /// As with the goods search, the total match count is passed along with the orders in this
    /// packet.
    /// </summary>
    void HandleFindOrders(CNetRecvMsg msg)
    {
        S2CFindOrder findMsg = msg.DeSerializeProtocol<S2CFindOrder>();
        List<Order> orders = new List<Order>();
        List<Proto_JavaNet.PurchaseOrder> orderList = findMsg.orders;
        int count = findMsg.allCount;
        for (int i = 0; i < orderList.Count; i++)
        {
            Order good = Order.CreateOrder(orderList[i]);
            orders.Add(good);
        }
        MsgHandler.DoFindOrdersResult(count, orders);
    }
    /// <summary>
    /// Converts a single order fetched by id and forwards it.
    /// </summary>
    void HandleFindOrdersById(CNetRecvMsg msg)
    {
        S2CFindOrderById findMsg = msg.DeSerializeProtocol<S2CFindOrderById>();
        Proto_JavaNet.PurchaseOrder orderJava = findMsg.order;
        Order order = Order.CreateOrder(orderJava);
        MsgHandler.DoFindOrderByIdResult(order);
    }
    /// <summary>
    /// Builds a client StallGoods for every server entry through updateData, keeping the server's
    /// order.
    /// </summary>
    void HandleFindStallGoodsList(CNetRecvMsg msg)
    {
        S2CStallGoodsList findMsg = msg.DeSerializeProtocol<S2CStallGoodsList>();
        List<Proto_JavaNet.StallGoods> goodsList = findMsg.goodsList;
        List<StallGoods> resultList = new List<StallGoods>();
        for (int i = 0;i<goodsList.Count;i++)
        {
            StallGoods goods = new StallGoods();
            goods.updateData(goodsList[i]);
            resultList.Add(goods);
        }
        MsgHandler.DoFindStallGoodsListResult(resultList);
    }
    /// <summary>
    /// Converts each stall sale log entry into a SellLog for the UI.
    /// </summary>
    void HandleStallGetLog(CNetRecvMsg msg)
    {
        S2CStallGetLog findMsg = msg.DeSerializeProtocol<S2CStallGetLog>();
        List<SellLog> sellList = new List<SellLog>();
        List<Proto_JavaNet.StallSellLog> logList = findMsg.logs;
        for (int i = 0; i < logList.Count; i++)
        {
            SellLog log = new SellLog();
            log.updateData(logList[i]);
            sellList.Add(log);
        }
        MsgHandler.DoStallGetLogResult(sellList);
    }
    /// <summary>
    /// Reports the stall's final totals. Note the argument order: the sold count comes first and
    /// the money second.
    /// </summary>
    void HandleStallEnd(CNetRecvMsg msg)
    {
        S2CStallEnd endMsg = msg.DeSerializeProtocol<S2CStallEnd>();
        int endBadge = endMsg.allMoney1;    //商质原，badge
        int endCount = endMsg.allSellCount;
        MsgHandler.DoStallEndResult(endCount, endBadge);
    }
    /// <summary>
    /// Fired when someone buys from the player's stall. It carries the sale log entry, whether the
    /// stall is now finished, and the running totals, in the same count-then-money order as the
    /// stall end message.
    /// </summary>
    void HandleStallGoodsWasBoughtNotify(CNetRecvMsg msg)
    {
        S2CStallNotice noticeMsg = msg.DeSerializeProtocol<S2CStallNotice>();
        SellLog log = new SellLog();
        log.updateData(noticeMsg.log);
        bool isOver = noticeMsg.isOver;
        int endCount = noticeMsg.allSellCount;
        int endBadge = noticeMsg.allMoney1;
        MsgHandler.DoStallGoodsBoughtNotify(log, isOver, endCount, endBadge);
    }
    /// <summary>
    /// The static ArenaData call applies the packet and returns the data object for the UI.
    /// </summary>
    void  HandleEnterArena(CNetRecvMsg msg)
    {
        S2CEnterColiseum ec = msg.DeSerializeProtocol<S2CEnterColiseum>();
        ArenaData arenaData = ArenaData.UpdateArenaData(ec);
        MsgHandler.doEnterArenaResult(arenaData);
    }

    /// <summary>
    /// Rank data goes through its own static update and is returned for the UI.
    /// </summary>
    void HandleArenaRankList (CNetRecvMsg msg) 
    {
        S2CEnterColiseumRank ec = msg.DeSerializeProtocol<S2CEnterColiseumRank>();
        ArenaData arenaData = ArenaData.UpdateRankData(ec);
        MsgHandler.doGetArenaRankListResult (arenaData);
    }
    /// <summary>
    /// Converts each mail header into a client MailBase. The total count, the list and the new-mail
    /// count go to the UI, in that argument order.
    /// </summary>
    void HandleFindMailList (CNetRecvMsg msg)
    {
        S2CMailList mailMsg = msg.DeSerializeProtocol<S2CMailList>();
        int allCount = mailMsg.allCount;
        int newCount = mailMsg.newCount;
        List<Proto_JavaNet.MailBase> mailList = mailMsg.mails;
        List<MailBase> mailBaseList = new List<MailBase>();
        for (int i = 0;i< mailList.Count;i++)
        {
            MailBase mailBase = new MailBase();
            mailBase.updateData(mailList[i]);
            mailBaseList.Add(mailBase);
        }
        MsgHandler.DoFindMailListResult(allCount, mailBaseList,newCount);
    }
    /// <summary>
    /// Builds a full Mail object straight from the read-mail packet.
    /// </summary>
    void HandleGetMailDetail(CNetRecvMsg msg)
    {
        S2CReadMail readMsg = msg.DeSerializeProtocol<S2CReadMail>();
        Mail mail = new Mail();
        mail.updateData(readMsg);
        MsgHandler.DoGetMailDetailResult(mail);
    }
    /// <summary>
    /// Passes only the new mail's id and sender name. The mail body is fetched separately through
    /// MAIL_DETAIL.
    /// </summary>
    void HandleNewMailNotify(CNetRecvMsg msg)
    {
        S2CNewMailNotice notice = msg.DeSerializeProtocol<S2CNewMailNotice>();
        int id = notice.id;
        string sendName = notice.senderName;
        MsgHandler.DoNewMailNotifyResult(id, sendName);
    }
    /// <summary>
    /// Reports what a bulk attachment extraction gave: five currency-like amounts plus item
    /// rewards. Each item here is a new ActorItem with only ItemID and Count set, not one built
    /// through ActorItem.CreateItem, and the extracted mail ids are passed through unchanged.
    /// </summary>
    void HandleExtractAttachmentByType(CNetRecvMsg msg)
    {
        S2CExtractAttachmentByType notice = msg.DeSerializeProtocol<S2CExtractAttachmentByType>();
        int resBadge = notice.giveMoney1;
        int dragBadge = notice.giveMoney2;
        int crystal = notice.giveMoney3;
        int necessary = notice.giveElite;
        int honer = notice.givePrestige;
        List<MailItem> mailItems = notice.items;
        List<ActorItem> itemList = new List<ActorItem>();
        for (int i = 0; i < mailItems.Count;i++)
        {
            ActorItem item = new ActorItem();
            item.ItemID = mailItems[i].itemModelId;
            item.Count = mailItems[i].itemCount;
            itemList.Add(item);
        }
        MsgHandler.DoExtractAttachmentByType(notice.ids,resBadge, dragBadge, crystal, necessary, honer, itemList);
    }
    /// <summary>
    /// Merges per-status mail counts by mail type. For example, two entries of the same type with
    /// new 1 and all 3, then new 2 and all 4, end as one entry with new 3 and all 7. The first
    /// entry's object is the one kept and added to.
    /// </summary>
    void HandleGetMailNum(CNetRecvMsg msg)
    {
        S2CMailGetNum notice = msg.DeSerializeProtocol<S2CMailGetNum>();
       Dictionary<e_type_MAIL, MailStatusNum> statusList = new Dictionary<e_type_MAIL, MailStatusNum>();
        for (int i = 0; i < notice.nums.Count;i++)
        {
            MailStatusNum mailStatus = MailStatusNum.CreateMailStatusNum(notice.nums[i]);
            if (statusList.ContainsKey(mailStatus.MailType))
            {
                statusList[mailStatus.MailType].NewNum += mailStatus.NewNum;
                statusList[mailStatus.MailType].AllNum += mailStatus.AllNum;
            }
            else
            {
                statusList.Add(mailStatus.MailType, mailStatus);
            }
        }
        MsgHandler.DoGetMailNumResult(statusList);
    }
    /// <summary>
    /// Creates a CountryMember directly from the packet and forwards it.
    /// </summary>
    void HandleGetCountryMemberInfo(CNetRecvMsg msg)
    {
        S2CCountryMemberInfo notice = msg.DeSerializeProtocol<S2CCountryMemberInfo>();
        CountryMember country = CountryMember.CreateCountryMember(notice);
        MsgHandler.DoGetCountryMemberResult(country);
    }
    /// <summary>
    /// Creates a Country from the packet and forwards it.
    /// </summary>
    void HandleGetCountryInfo(CNetRecvMsg msg)
    {
        S2CCountryInfo notice = msg.DeSerializeProtocol<S2CCountryInfo>();
        Country country = Country.CreateCountry(notice);
        MsgHandler.DoGetCountryResult(country);
    }
    /// <summary>
    /// Shows only the notice content in a new MessageBox. MsgHandler is not involved.
    /// </summary>
    void HandlePushNotice(CNetRecvMsg msg)
    {
        S2CNoticeInfo notice = msg.DeSerializeProtocol<S2CNoticeInfo>();
        e_tyep_NoticeMsg type = (e_tyep_NoticeMsg)notice.type;
        string content = notice.contentl;
        string title = notice.title;
        MessageBox mb = new MessageBox();
        mb.Show(content);
    }
    /// <summary>
    /// Wraps the server message box in a PushMessage for the UI. A COMMON_RESULT for
    /// GAME_PUSH_MEASSAGE_BOX reaches DoPushMessageResult separately.
    /// </summary>
    void HandlePushMessageBoxNotify(CNetRecvMsg msg)
    {
        S2CMessageBox notice = msg.DeSerializeProtocol<S2CMessageBox>();
        PushMessage pm = PushMessage.CreatePushMessage(notice);
        MsgHandler.NotifyPushMessageBox(pm);
    }
    /// <summary>
    /// Answers the store request made at login. Each server item becomes a new ActorItem added to
    /// the guild. The count passed on is the size of this batch, not the login total.
    /// </summary>
    void HandleItemStroeList (CNetRecvMsg msg)
    {
        S2CItemList itemList = msg.DeSerializeProtocol<S2CItemList>();
        List<Item> javaItemList = itemList.items;
        int size = javaItemList.Count;
        for (int i = 0; i < size; i++)
        {
            Item javaItem = javaItemList[i];
            ActorItem actorItem = ActorItem.CreateItem();
            actorItem.UpdateAttributeByJava(javaItem);
            GameWorld.MyGuild.AddItem(actorItem);
        }
        MsgHandler.doQuestStoreItemList (size);
    }
    /// <summary>
    /// Updates existing guild items in place by id. An id not found locally is logged with its
    /// value and skipped, never created.
    /// </summary>
    void HandleItemUpdate(CNetRecvMsg msg)
    {
        S2CItemUpdate itemUpd = msg.DeSerializeProtocol<S2CItemUpdate>();
        List<Item> javaItemList = itemUpd.items;
        for (int i = 0; i < javaItemList.Count; i++)
        {
            Item javaItem = javaItemList[i];
            ActorItem actorItem = GameWorld.MyGuild.GetItem(javaItem.id);
            if (actorItem == null)
            {
                Debug.LogError("HandleItemUpdate() item is null, indexID = " + javaItem.id);
            }
            else
            {
                actorItem.UpdateAttributeByJava(javaItem);
            }
        }
    }
    /// <summary>
    /// Deletes guild items by their long ids. Whatever DeleteItem does with an id it does not hold
    /// decides what happens then.
    /// </summary>
    void HandleItemDelete(CNetRecvMsg msg)
    {
        S2CItemDelete itemDel = msg.DeSerializeProtocol<S2CItemDelete>();
        List<long> delItemList = itemDel.deleteIds;
        for (int i = 0; i < delItemList.Count; i++)
        {
            long id = delItemList[i];
            GameWorld.MyGuild.DeleteItem(id);
        }
    }

    /// <summary>
    /// Every item in the packet becomes a new ActorItem added to the guild. No check is made for an
    /// id that is already present.
    /// </summary>
    void HandleItemAdd (CNetRecvMsg msg)
    {
        S2CItemAdd itemAdd = msg.DeSerializeProtocol<S2CItemAdd>();
        List<Item> javaItemList = itemAdd.items;
        for (int i = 0; i < javaItemList.Count; i++)
        {
            Item javaItem = javaItemList[i];
            ActorItem actorItem = ActorItem.CreateItem();
            actorItem.UpdateAttributeByJava(javaItem);
            GameWorld.MyGuild.AddItem(actorItem);
        }
    }
    /// <summary>
    /// Reports the strengthen outcome to the UI through doItemIntensifyResult.
    /// </summary>
    void HandleItemIntensifyResult(CNetRecvMsg msg)
    {
        S2CItemStrengthen ei = msg.DeSerializeProtocol<S2CItemStrengthen>();
        List<long> idList = ei.itemId;
        bool isToMaxLevel = ei.isToMaxLevel;
        string idStr = string.Empty;
        for (int i = 0;i< idList.Count;i++)
        {
            idStr += "," + idList[i];
        }
        if (isToMaxLevel)
        {
            MsgHandler.doItemIntensifyResult();
        }
        else
        {
            MsgHandler.doItemIntensifyResult();
        }

    }
    /// <summary>
    /// Reports an inlay outcome to the UI through doItemInlayResult.
    /// </summary>
    void HandleItemInlayResult(CNetRecvMsg msg)
    {
        S2CItemInlay ei = msg.DeSerializeProtocol<S2CItemInlay>();
        long itemId = ei.itemId;
        bool isInlay =   ei.isSuccess;
        MsgHandler.doItemInlayResult();
    }
    /// <summary>
    /// Converts the shop's stock, skipping null entries, and bundles the shop id, goodwill and
    /// refresh seconds into a new ShopData. Both go to the UI together.
    /// </summary>
    void HandleEnterItemShop(CNetRecvMsg msg)
    {
        S2CShopList gi = msg.DeSerializeProtocol<S2CShopList>();
        List<Proto_JavaNet.ShopItem> sellItem = gi.items;
        List<ShopItem> orList = new List<ShopItem>();

        for (int i = 0; i < sellItem.Count; i++)
        {
            Proto_JavaNet.ShopItem gtem = sellItem[i];
            if (gtem == null)
            {
                continue;
            }
            ShopItem item = new ShopItem();
            item.updateData(gtem);
            orList.Add(item);
        }
        ShopData sd;
        sd = new ShopData();
        sd.shopId = gi.shopId;
        sd.goodwill = gi.goodwill;
        sd.refurbishIimeSec = gi.refurbishIimeSec;
        MsgHandler.doShopItemListResult(orList, sd);
    }

    /// <summary>
    /// The goodwill reward object is always created. Its money fields are copied only when the
    /// server sends a goodWillObj, otherwise they keep their default values. The local shop item's
    /// stock counters are updated only if that item is known.
    /// </summary>
    void HandleShopItemBuy(CNetRecvMsg msg)
    {
        S2CShopBuy gt = msg.DeSerializeProtocol<S2CShopBuy>();
        int shopId = gt.shopId;
        int shopItemId = gt.itemId;
        int totalNum = gt.totalNow;
        int personalNow = gt.personalNow;
        int goodwill = gt.goodwill;
        ShopGoodWillRewardShow sgrs;
        sgrs = new ShopGoodWillRewardShow();
        // Without this check, reading money1 from a missing goodWillObj would throw.
        if (gt.goodWillObj != null)
        {
            sgrs.money1 = gt.goodWillObj.money1;
            sgrs.money2 = gt.goodWillObj.money2;
            sgrs.money3 = gt.goodWillObj.money3;
        }

        ShopItem item = ShopItem.GetItemByID(shopItemId);
        if (item != null)
        {
            item.TotalNow = totalNum;     //更新个数
            item.PersonalNow = personalNow;     //更新个数
        }
        MsgHandler.doShopItemBuyResult(goodwill, sgrs);
    }

    /// <summary>
    /// Updates only the total stock of the refreshed item. If the item is not known locally, null
    /// is passed to doShopItemRefreshResult.
    /// </summary>
    void HandleShopItemRefresh(CNetRecvMsg msg)
    {
        S2CShopItemRefresh gt = msg.DeSerializeProtocol<S2CShopItemRefresh>();
        int shopId = gt.shopId;   //商店Id
        int shopItemId = gt.itemId;    //产品ID
        int totalNum = gt.totalNow;    //当前库存

        ShopItem item = ShopItem.GetItemByID(shopItemId);
        if (item != null)
        {
            item.TotalNow = totalNum;     //更新个数
        }
        MsgHandler.doShopItemRefreshResult(item);
    }

    /// <summary>
    /// Builds a battle from server data. The order is required: the battle must exist before
    /// InitParam and SetMyBattleGroupID can run on GlobalBattle, the group is set before any actor
    /// is added, and EnterBattleScene is called last. The cmd tag tells UpdateFightAttribute which
    /// message supplied the data.
    /// </summary>
    private void Common_HandleBattleData (BattleData data, CmdCode cmd)
    {
        int taskId = data.taskId;
        int battleType = data.battleType;
        List<FightObj> fightList = data.fightObjs;
        //create battle with battle type
        GameWorld.CreateBattle((Battle.BattleType)battleType, taskId);
        //times ,datasend user id
        GameWorld.GlobalBattle.InitParam(data.publicDataSender,data.battleLeftTime);
        //set group id
        GameWorld.GlobalBattle.SetMyBattleGroupID(fightList);
        //create player , monster ,copy player and add
        AddFightObjToBattle(cmd , fightList);
        MsgHandler.EnterBattleScene(taskId);
    }
    /// <summary>
    /// Adds each fighter to the current battle. A null list is a no-op. Every actor gets a fight
    /// component, the fight attributes tagged with cmd, and initialisation, then it is added by
    /// type and announced to the scene.
    /// </summary>
    private void AddFightObjToBattle (CmdCode cmd , List<FightObj> fightPlayerList)
    {
        if (fightPlayerList == null)
        {
            return;
        }
        for (int i = 0; i < fightPlayerList.Count; i++)
        {
            FightObj pb = fightPlayerList[i];
            ACTOR_TYPE roleType = pb.target.type;
            int roleID = pb.target.id;
            long guildID = pb.target.guildId;
            int groupID = pb.target.groupId;
            GameActor gameActor = null;
            // Player-type fighters whose guildId equals the local guild's GlobalID reuse the
            // existing hero object, so the guild and the battle share one instance. For example,
            // role 5 of the player's own guild resolves to MyGuild's hero 5, while a player from
            // another guild gets a newly created actor.
            if (roleType == ACTOR_TYPE.TYPE_PLAYER &&  GameWorld.MyGuild.GlobalID == guildID)
            {
                gameActor = GameWorld.MyGuild.GetHeroByRoleId (roleID);
            }
            else
            {
                gameActor = GameActor.CreateGameActor(roleType);
            }
            // Happens when one of the player's own heroes is missing from the guild. The type and
            // ids are logged and that fighter is skipped, while the rest are still added.
            if (gameActor == null)
            {
                Debug.LogError("roleType=" + roleType + " roleID=" + roleID + " guildID=" + guildID);
                continue;
            }
            gameActor.CreateGameFight ();
            gameActor.UpdateFightAttribute (pb, cmd);
            gameActor.InitParam();
            GameWorld.GlobalBattle.AddGameActorByType(roleType, gameActor);
            MsgHandler.NotifyRoleAddToScene(gameActor);
        }
    }
    /// <summary>
    /// Room entry and battle entry share the same builder and differ only in the command tag passed
    /// on.
    /// </summary>
    void HandleEnterRoom(CNetRecvMsg msg)
    {
        S2CEnterRoomNotify ern = msg.DeSerializeProtocol<S2CEnterRoomNotify>();
        Common_HandleBattleData(ern.battleData , CmdCode.BATTLE_ENTER_ROOM);
    }
    void HandleEnterBattle(CNetRecvMsg msg)
    {
        S2CEnterBattleNotify ebn = msg.DeSerializeProtocol<S2CEnterBattleNotify>();
        Common_HandleBattleData(ebn.battleData, CmdCode.BATTLE_ENTER_BATTLE);
    }
    void HandleBattleLoadNotify(CNetRecvMsg msg)
    {
        S2CBattleLoadFinishNotify blf = msg.DeSerializeProtocol<S2CBattleLoadFinishNotify>();
        List<int> idList = blf.roleId;
        string idStr = string.Empty;
        for (int i = 0; i < idList.Count;i++)
        {
            long id = idList[i];
            idStr += id + ",";
        }
    }
    /// <summary>
    /// Starts the battle already built in GlobalBattle. The start packet's contents are not read.
    /// </summary>
    void HandleBattleStartNotify(CNetRecvMsg msg)
    {
        S2CBattleStartNotify bsn = msg.DeSerializeProtocol<S2CBattleStartNotify>();
        GameWorld.GlobalBattle.DoStart();
    }
    /// <summary>
    /// Adds fighters that join after the battle began, through the same path as the initial
    /// fighters.
    /// </summary>
    void HandleBattleRoleEnterNotify(CNetRecvMsg msg)
    {
        S2CNewEnterNotify bren = msg.DeSerializeProtocol<S2CNewEnterNotify>();
        List<FightObj> fightList = bren.fightObjs;
        AddFightObjToBattle(CmdCode.BATTLE_ROLE_ENTER , fightList);
    }
    /// <summary>
    /// Applies attribute changes to actors found by target. Unknown targets are skipped without a
    /// log, and the UI is notified once per updated actor.
    /// </summary>
    void HandleBattleAttributeUpdate(CNetRecvMsg msg)
    {
        S2CAttritubeNotify bau = msg.DeSerializeProtocol<S2CAttritubeNotify>();
        List<FightObj> fightList = bau.fightObjs;
        for (int i = 0; i < fightList.Count;i++)
        {
            FightObj fObj = fightList[i];
            GameActor gameActor = GameWorld.GlobalBattle.GetGameActorByTarget(fObj.target);
            if (gameActor == null)
            {
                continue;
            }
            gameActor.UpdateFightAttribute(fObj , CmdCode.BATTLE_ATTRITUBE);
            MsgHandler.doRoleAttrUpdate(gameActor);
        }

    }
    /// <summary>
    /// Turns the server path into ServerPoints in the order received and hands them, with the
    /// actor, to the movement handler. An unknown actor logs and drops the whole path.
    /// </summary>
    void HandleRoleMove(CNetRecvMsg msg)
    {
        S2CMoveNotify rm = msg.DeSerializeProtocol<S2CMoveNotify>();
        GameActor gameActor = GameWorld.GlobalBattle.GetGameActorByTarget(rm.target);
        if (gameActor == null)
        {   
            Debug.LogError(string.Empty);
            return;
        }
        List<ServerPoint> pList = new List<ServerPoint>();
        List<Point> way = rm.way;
        string posStr = string.Empty;
        for (int i = 0; i < way.Count;i++)
        {
            Point point = way[i];
            int posX = point.x;
            int posY = point.y;
            ServerPoint finalPoint = new ServerPoint(posX, posY);
            posStr += "(" + posX + "," + posY + "),";
            pList.Add(finalPoint);
        }
        MsgHandler.doRoleMove(pList,gameActor);
    }
    /// <summary>
    /// A stop is sent as a one-point path through the same doRoleMove call, so the actor moves to
    /// the stop point and ends there.
    /// </summary>
    void HandleRoleMoveStop(CNetRecvMsg msg)
    {
        S2CMoveStopNotify rm = msg.DeSerializeProtocol<S2CMoveStopNotify>();
        GameActor gameActor = GameWorld.GlobalBattle.GetGameActorByTarget(rm.target);
        if (gameActor == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        ServerPoint serPoint = new ServerPoint(rm.point);
        List<ServerPoint> serPointList = new List<ServerPoint>();
        serPointList.Add(serPoint);
        MsgHandler.doRoleMove(serPointList, gameActor);
    }
    /// <summary>
    /// Parses the skill packet into SingHandleData and passes it on as an attack sing result.
    /// </summary>
    void HandleSkillStart(CNetRecvMsg msg)
    {
        S2CSkillNotify sk = msg.DeSerializeProtocol<S2CSkillNotify>();
        SingHandleData hd = SingHandleData.parseProtoData_java(sk);
        MsgHandler.doAttackSingResult(hd);
    }
    /// <summary>
    /// Applies a buff to the target actor. Expiry times are absolute: the current millisecond clock
    /// plus the duration, for example 10,000 + 1,500 gives 11,500. A missing target returns
    /// silently without notifying. The caster may be null and is passed on as is. Every type,
    /// including unhandled ones, ends with NotifyBattleBuff.
    /// </summary>
    void HandleBattleBuff(CNetRecvMsg msg)
    {
        S2CBuff buff = msg.DeSerializeProtocol<S2CBuff>();
        GameActor actor = GameWorld.GlobalBattle.GetGameActorByTarget(buff.target);
        if (actor == null)
        {
            return;
        }
        long serverNowTime = Utility.CurrentTimeMillis;
        GameActor caster = GameWorld.GlobalBattle.GetGameActorByTarget(buff.attacker);
        e_type_buff bufeT = (e_type_buff)buff.buffType;
        switch (bufeT)
        {
            case e_type_buff.buffType_immune:
                {

                }break;
            case e_type_buff.buffType_paralysis:
                {
                    actor.FightGameObj.IsParalysis = true;
                    actor.FightGameObj.time_paralysis = serverNowTime + buff.duration ;
                }break;
            // Frozen and poison also overwrite the actor's move speed with the value carried in
            // buff.speed.
            case e_type_buff.buffType_frozen:
                {
                    actor.FightGameObj.IsFrozen = true;
                    actor.FightGameObj.time_forzen = serverNowTime + buff.duration;
                    actor.MoveSpeed = buff.speed;
                }break;
            case e_type_buff.buffType_burning:
                {
                    actor.FightGameObj.IsBurning = true;
                    actor.FightGameObj.time_burning = serverNowTime + buff.duration;
                    break;
                }
            case e_type_buff.buffType_poison:
                {
                    actor.FightGameObj.IsPosion = true;
                    actor.FightGameObj.time_posion = serverNowTime + buff.duration;
                    actor.MoveSpeed = buff.speed;
                }break;
            // Stiffness is ignored on a dead actor. After the type and expiry are set, an actor
            // that now reports IsStiff loses its hurt state and has its AI stopped.
            case e_type_buff.buffType_stiff:
                {
                    if (!actor.IsDie)
                    {
                        actor.FightGameObj.stiff_type = (e_type_stiff)buff.stiffType;
                        actor.FightGameObj.time_stiff = Utility.CurrentTimeMillis + buff.duration;
                        if (actor.FightGameObj.IsStiff)
                        {
                            actor.ClearHurtState();
                            actor.ForceStopAIState();
                        }
                    }
                }break;
            // These four stat buffs share one path: a Buff built from the type, buff.speed and
            // buff.duration is added to the fight object.
            case e_type_buff.buffType_add_atk:
            case e_type_buff.buffType_add_def:
            case e_type_buff.buffType_add_critical_per:
            case e_type_buff.buffType_add_toughness:
            {
                actor.FightGameObj.AddBuff(new Buff(bufeT, buff.speed, buff.duration));
            }break;
            default:
                {
                    Debug.LogError("其它状态未处理");
                }break;
        }
        MsgHandler.NotifyBattleBuff(actor, caster);
    }
    /// <summary>
    /// The damage animation and the bullet hit share DoAnimationDamageNotify, so both feed the same
    /// attack-handling path.
    /// </summary>
    void HandleAnimationDamageNotify(CNetRecvMsg msg)
    {
        S2CAnimationDamageNotify adn = msg.DeSerializeProtocol<S2CAnimationDamageNotify>();
        List<FightViewObj> list = adn.fightViewObjs;
        DoAnimationDamageNotify(list);
    }
    void DoAnimationDamageNotify (List<FightViewObj> list)
    {
        AttackHandleData hd = AttackHandleData.parseProtoData_java(list);
        MsgHandler.NotifyAnimationDamage(hd);
    }
    /// <summary>
    /// Forwards the new facing angle, the position and the speed for a known actor. An unknown
    /// actor logs and is skipped.
    /// </summary>
    void HandleActorTurnDir(CNetRecvMsg msg)
    {
        S2CTurnNotify tn = msg.DeSerializeProtocol<S2CTurnNotify>();
        GameActor actor = GameWorld.GlobalBattle.GetGameActorByTarget(tn.target);
        if (actor == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        int dir = tn.angle;
        ServerPoint position = new ServerPoint(tn.position);
        int speed = tn.speed;
        MsgHandler.doActorTurnDirection(actor, dir , position , speed);
    }
    /// <summary>
    /// Passes every emitter entry, with the creator, the skill table id and the emitter id, to
    /// FlyEmitterManager. If the creator is unknown, none are created.
    /// </summary>
    void HandleEmitterCreate(CNetRecvMsg msg)
    {
        S2CBattleEmitterCreateNotify bec = msg.DeSerializeProtocol<S2CBattleEmitterCreateNotify>();
        GameActor actor = GameWorld.GlobalBattle.GetGameActorByTarget(bec.creator);
        if (actor == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        int skillTableId = bec.tableId;
        int emitterId = bec.emitterId;
        List<EmitterCreate> bulletList = bec.emitterCreate;
        for (int i = 0; i < bulletList.Count; i++)
        {
            EmitterCreate bullet = bulletList[i];
            int mouthId = bullet.mouthId;
            ServerAngle direct = new ServerAngle(bullet.angle);
            ServerPoint startPosition = new ServerPoint(bullet.position);
            Singleton<FlyEmitterManager>.Instance.ServerNotifyAddEmitter(actor, skillTableId, emitterId, bullet);
        }
    }
    /// <summary>
    /// Marks the bullet hit in the emitter manager first, passing true, then plays the damage
    /// carried by the same packet.
    /// </summary>
    void HandleBulletHit(CNetRecvMsg msg)
    {
        S2CBulletHitNotify bh = msg.DeSerializeProtocol<S2CBulletHitNotify>();
        int emitterId = bh.emitterId;
        int mouthId = bh.mouthId;
        int bulletKeyId = bh.bulletIndex;
        Singleton<FlyEmitterManager>.Instance.ServerNotifyBulletHit(emitterId, mouthId, bulletKeyId, true);
        List<FightViewObj> list = bh.fightViewObjs;
        DoAnimationDamageNotify(list);
    }
    /// <summary>
    /// Forwards the server's stiff state, with its direction, position, duration and stiff type
    /// cast from the int, for a known actor.
    /// </summary>
    void HandleStiffSync(CNetRecvMsg msg)
    {
        S2CStiffSyncNotify ssn = msg.DeSerializeProtocol<S2CStiffSyncNotify>();
        GameActor actor = GameWorld.GlobalBattle.GetGameActorByTarget(ssn.target);
        if (actor == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        int direction = ssn.angle;
        
        ServerPoint pos = new ServerPoint(ssn.point);
        int stiffTime = ssn.stiffTime;
        e_type_stiff stiffType = (e_type_stiff)ssn.statusStiff;
        MsgHandler.doActorStiffNotify(actor, direction, pos, stiffTime, stiffType);
    }

    /// <summary>
    /// Periodic full sync: the fight attributes of every known actor are overwritten, with unknown
    /// targets skipped. The remaining battle time is set after the loop.
    /// </summary>
    void HandleBattleSync(CNetRecvMsg msg)
    {
        S2CBattleSync bs = msg.DeSerializeProtocol<S2CBattleSync>();
        long serverTime = bs.serverTime;
        int battleLeft = bs.battleLeftTime;
        List<FightObj> roleList = bs.roles;
        for (int i = 0; i < roleList.Count; i++)
        {
            FightObj fo = roleList[i];
            GameActor gameActor = GameWorld.GlobalBattle.GetGameActorByTarget(fo.target);
            if (gameActor == null)
            {
                continue;
            }
            gameActor.UpdateFightAttribute(fo, CmdCode.BATTLE_BATTLE_SYNC);
        }
        GameWorld.GlobalBattle.RemainTime = battleLeft;
    }
    /// <summary>
    /// Forwards the kick without reading the packet.
    /// </summary>
    void HandleBattleKick(CNetRecvMsg msg)
    {
        MsgHandler.DoBattleKickNotify();
    }
    /// <summary>
    /// Stores the result data and marks the battle ended before the UI is notified. When
    /// SettingManager.IsEverySdk is true, the guild's level and name are handed to the recording
    /// manager and recording is stopped first.
    /// </summary>
    void HandleBattleEnd(CNetRecvMsg msg)
    {
        S2CFightEndNotify endPack = msg.DeSerializeProtocol<S2CFightEndNotify>();
        Singleton<BattleResult>.Instance.WriteData(endPack);
        GameWorld.GlobalBattle.IsBattleEnd = true;
        if (SettingManager.IsEverySdk)
        {
            Dictionary<string, object> detail = new Dictionary<string, object>();
            detail.Add("level", GameWorld.MyGuild.Level);
            detail.Add("name", GameWorld.MyGuild.Name);
            EveryPlayManager.Instance().SetInformation(detail);
            EveryPlayManager.Instance().StopRecording();
        }

       MsgHandler.DoBattleEndNotify();
    }
    /// <summary>
    /// Marks the battle ended but writes no result data, unlike HandleBattleEnd.
    /// </summary>
    void HandleBattleLeave(CNetRecvMsg msg)
    {
        S2CBattleLeave leavePack = msg.DeSerializeProtocol<S2CBattleLeave>();
        GameWorld.GlobalBattle.IsBattleEnd = true;
        MsgHandler.NotifyBattleLeave();
    }
    /// <summary>
    /// Passes the new data sender's player id to the battle as its host.
    /// </summary>
    void HandleBattleDataSenderChange(CNetRecvMsg msg)
    {
        S2CDataSender changeData = msg.DeSerializeProtocol<S2CDataSender>();
        GameWorld.GlobalBattle.NotifySetHostID(changeData.playerId);
    }
    /// <summary>
    /// Removes each exiting actor from the battle. An actor not found, or one the battle refuses to
    /// remove, is logged and skipped. NotifyBattlePlayerExit runs only after a successful removal.
    /// </summary>
    void HandleRoleRemove(CNetRecvMsg msg)
    {
        S2CBattleRoleExit removePack = msg.DeSerializeProtocol<S2CBattleRoleExit>();
        for (int i = 0;i< removePack.exitTargets.Count;i++)
        {
            GameActor gameActor = GameWorld.GlobalBattle.GetGameActorByTarget(removePack.exitTargets[i]);
            if (gameActor == null)
            {
                Debug.LogError("玩家找不到");
                continue;
            }
            if (!GameWorld.GlobalBattle.RemoveGameActor(gameActor))
            {
                Debug.LogError(string.Empty);
                continue;
            }
            MsgHandler.NotifyBattlePlayerExit(gameActor);
        }
    }
    /// <summary>
    /// Forwards the trigger id to the UI.
    /// </summary>
    void HandleBattleTriggerNotify(CNetRecvMsg msg)
    {
        S2CBattleTriggle bt = msg.DeSerializeProtocol<S2CBattleTriggle>();
        int id = bt.triggleId;
        MsgHandler.DoBattleTriggerNotify(id);
    }
    /// <summary>
    /// Forwards the lock flag and the remaining battle time.
    /// </summary>
    void HandleBattleScreenLockNotify(CNetRecvMsg msg)
    {
        S2CScreenLock sl = msg.DeSerializeProtocol<S2CScreenLock>();
        bool isLock = sl.isLock;
        int time = sl.battleLeftTime;
        MsgHandler.DoBattleLockNotify(isLock, time);
    }

    /// <summary>
    /// Stores every pushed map file's bytes under its file name through GameMap.AddMapData.
    /// </summary>
    void TestHandleMapData(CNetRecvMsg msg)
    {
        S2CUpdateMapData sumd = msg.DeSerializeProtocol<S2CUpdateMapData>();
        List<DefineMeg> dataList = sumd.datas;
        for (int i = 0; i < dataList.Count; i++)
        {
            DefineMeg defineMegData = dataList[i];
            string fileName = defineMegData.fileName;
            byte[] data = defineMegData.data;
            GameMap.AddMapData(fileName, data);
        }
    }
    /// <summary>
    /// Only a file named exactly fly_emitter.xml is used, loaded into FlyEmitterManager. Any other
    /// pushed file is ignored.
    /// </summary>
    void TestHandleXmlData(CNetRecvMsg msg)
    {
        S2CUpdateXmlData sux = msg.DeSerializeProtocol<S2CUpdateXmlData>();
        List<DefineMeg> dataList = sux.datas;
        for (int i = 0; i < dataList.Count;i++)
        {
            DefineMeg defineMegData = dataList[i];
            string fileName = defineMegData.fileName;
            byte[] data = defineMegData.data;
            if (fileName.Equals("fly_emitter.xml"))
            {
                Singleton<FlyEmitterManager>.Instance.Load(data);
            }
        }
    }

    /// <summary>
    /// Hot-reloads static data tables from pushed files. Each recognised file name, matched exactly
    /// and case-sensitively, empties its table and loads the bytes into it. Unrecognised names are
    /// skipped. For example, a push with hero.xls and skill.xls reloads those two tables.
    /// InitTableData runs once after the loop, even when no name matched.
    /// </summary>
    void TestHandleTableData(CNetRecvMsg msg)
    {
        S2CUpdateDefine sup = msg.DeSerializeProtocol<S2CUpdateDefine>();
        List<DefineMeg> dataList = sup.datas;
        for (int i = 0; i < dataList.Count; i++)
        {
            DefineMeg defineMegData = dataList[i];
            string fileName = defineMegData.fileName;
            byte[] data = defineMegData.data;
            if (fileName.Equals("hero.xls"))
            {
                // The table is emptied before its loader runs, and every branch below follows the
                // same clear-then-load pattern for its own table.
                CSVHero.CSVDataBase_Heros.Clear();
                CSVHero.LoadCSVHero(data);
            }
            else if (fileName.Equals("skill.xls"))
            {
                CSVSkill.CSVDataBase_Skills.Clear();
                CSVSkill.LoadCSVSkill(data);
            }
            else if (fileName.Equals("item.xls"))
            {
                CSVItem.CSVDataBase_Items.Clear();
                CSVItem.LoadCSVItem(data);
            }
            else if (fileName.Equals("born_skill.xls"))
            {
                CSVBorn_skill.CSVDataBase_Born_skills.Clear();
                CSVBorn_skill.LoadCSVBorn_skill(data);
            }
            else if (fileName.Equals("skill_combo.xls"))
            {
                CSVSkill_combo.CSVDataBase_Skill_combos.Clear();
                CSVSkill_combo.LoadCSVSkill_combo(data);
            }
            else if (fileName.Equals("skill_combosetting.xls"))
            {
                CSVSkill_combosetting.CSVDataBase_Skill_combosettings.Clear();
                CSVSkill_combosetting.LoadCSVSkill_combosetting(data);
            }
            else if (fileName.Equals("power.xls"))
            {
                CSVPower.CSVDataBase_Powers.Clear();
                CSVPower.LoadCSVPower(data);
            }
            else if (fileName.Equals("achievement.xls"))
            {
                CSVAchievement.CSVDataBase_Achievements.Clear();
                CSVAchievement.LoadCSVAchievement(data);
            }
            else if (fileName.Equals("activity.xls"))
            {
                CSVActivity.CSVDataBase_Activitys.Clear();
                CSVActivity.LoadCSVActivity(data);
            }
            else if (fileName.Equals("mission.xls"))
            {
                CSVMission.CSVDataBase_Missions.Clear();
                CSVMission.LoadCSVMission(data);
            }
            else if (fileName.Equals("hero_employ.xls"))
            {
                CSVHero_employ.CSVDataBase_Hero_employs.Clear();
                CSVHero_employ.LoadCSVHero_employ(data);
            }
            else if (fileName.Equals("item_upgrade.xls"))
            {
                CSVItem_upgrade.CSVDataBase_Item_upgrades.Clear();
                CSVItem_upgrade.LoadCSVItem_upgrade(data);
            }
            else if (fileName.Equals("hero_talents.xls"))
            {
                CSVHero_talents.CSVDataBase_Hero_talentss.Clear();
                CSVHero_talents.LoadCSVHero_talents(data);
            }
            else if (fileName.Equals("monster.xls"))
            {
                CSVMonster.CSVDataBase_Monsters.Clear();
                CSVMonster.LoadCSVMonster(data);
            }
            else if (fileName.Equals("monster_ai.xls"))
            {
                CSVMonster_ai.CSVDataBase_Monster_ais.Clear();
                CSVMonster_ai.LoadCSVMonster_ai(data);
            }
            else if (fileName.Equals("hero_exp.xls"))
            {
                CSVHero_exp.CSVDataBase_Hero_exps.Clear();
                CSVHero_exp.LoadCSVHero_exp(data);
            }
            else if (fileName.Equals("guild_exp.xls"))
            {
                CSVGuild_exp.CSVDataBase_Guild_exps.Clear();
                CSVGuild_exp.LoadCSVGuild_exp(data);
            }
            else if (fileName.Equals("guild_skill.xls"))
            {
                CSVGuild_skill.CSVDataBase_Guild_skills.Clear();
                CSVGuild_skill.LoadCSVGuild_skill(data);
            }
            else if (fileName.Equals("born_hero.xls"))
            {
                CSVBorn_hero.CSVDataBase_Born_heros.Clear();
                CSVBorn_hero.LoadCSVBorn_hero(data);
            }
            else if (fileName.Equals("composite_shop.xls"))
            {
                CSVComposite_shop.CSVDataBase_Composite_shops.Clear();
                CSVComposite_shop.LoadCSVComposite_shop(data);
            }
            else if (fileName.Equals("composite_need.xls"))
            {
                CSVComposite_need.CSVDataBase_Composite_needs.Clear();
                CSVComposite_need.LoadCSVComposite_need(data);
            }
            else if (fileName.Equals("hero_recruit_soul.xls"))
            {
                CSVHero_recruit_soul.CSVDataBase_Hero_recruit_souls.Clear();
                CSVHero_recruit_soul.LoadCSVHero_recruit_soul(data);
            }
            else if (fileName.Equals("hero_recruit.xls"))
            {
                CSVHero_recruit.CSVDataBase_Hero_recruits.Clear();
                CSVHero_recruit.LoadCSVHero_recruit(data);
            }
            else if (fileName.Equals("hero_godhood.xls"))
            {
                CSVHero_godhood.CSVDataBase_Hero_godhoods.Clear();
                CSVHero_godhood.LoadCSVHero_godhood(data);
            }
            else if (fileName.Equals("Setting.xls"))
            {
                CSVSetting.CSVDataBase_Settings.Clear();
                CSVSetting.LoadCSVSetting(data);
            }
            else if (fileName.Equals("map_sand.xls"))
            {
                CSVMap_sand.CSVDataBase_Map_sands.Clear();
                CSVMap_sand.LoadCSVMap_sand(data);
            }
            else if (fileName.Equals("exchange.xls"))
            {
                CSVExchange.CSVDataBase_Exchanges.Clear();
                CSVExchange.LoadCSVExchange(data);
            }
            else if (fileName.Equals("arena_reward_rank.xls"))
            {
                CSVArena_reward_rank.CSVDataBase_Arena_reward_ranks.Clear();
                CSVArena_reward_rank.LoadCSVArena_reward_rank(data);
            }
        }
        // Runs once, after every pushed file has been processed, so the derived data it builds
        // sees all the reloaded tables together.
        Singleton<GameWorld>.Instance.InitTableData();
    }
}
