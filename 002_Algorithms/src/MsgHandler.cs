/*
 * Keeps one C# event per server reply or push, each with a static raiser. Calling MsgHandler.doX,
 * NotifyX or DoX runs every handler subscribed on the singleton Instance, synchronously and in the
 * order they were added. Each raiser first checks the event for null. With no subscriber the call
 * does nothing, and the message is neither queued nor replayed, so a screen must subscribe before
 * its reply can arrive. The login region also sends requests: ConnectPlatform and the platform
 * calls use the platform address, then the game server check and game login follow.
 */
using System.Collections.Generic;
using Proto_JavaNet;

/// <summary>
/// 网络消息的分发: CClientHandleMessage 收到消息后调用这里的静态方法, 界面和逻辑订阅这里的事件;
/// 登录流程(平台服务器 -> 游戏服务器)也在这里
/// </summary>
public class MsgHandler : Singleton<MsgHandler>
{
    #region 登录流程
    /// <summary>
    /// Carries no data. Subscribers are only told that game login finished.
    /// </summary>
    public delegate void OnGameLoginResult();
    /// <summary>
    /// Raised only by NotifyGameLoginResult, before the possible switch to STATE_WORLD.
    /// </summary>
    public event OnGameLoginResult GameLoginResult;

    /// <summary>
    /// 连接平台服务器, 连上后先取服务器信息
    /// </summary>
    private static bool ConnectPlatform()
    {
        // When already connected this returns true without resending LOGIN_SERVER_CHECK. The check
        // therefore goes out once per new connection, not once per request.
        if (CNetManager.IsConnected(SettingManager.PlatormIp, SettingManager.PlatormPort))
            return true;
        // If connecting fails, the callers return without sending anything or raising any event,
        // so the screen waiting on a result hears nothing.
        if (!CNetManager.Connect(SettingManager.PlatormIp, SettingManager.PlatormPort))
            return false;
        // The check is sent before the caller's own request. On a new connection the server
        // receives the check first and the request second.
        CNetManager.Send(CmdCode.LOGIN_SERVER_CHECK, new C2SLoginServerCheck());
        return true;
    }

    /// <summary>
    /// 取服务器列表
    /// </summary>
    public static void doGetServerList(int start, int end)
    {
        // On the first call after a disconnect, this sends LOGIN_SERVER_CHECK and then
        // PLAT_SERVER_LIST over the same new connection.
        if (!ConnectPlatform())
            return;
        C2SAreaList msg = new C2SAreaList();
        // start and end are copied into the request unchanged, with no check on their order or
        // range.
        msg.start = start;
        msg.end = end;
        CNetManager.Send(CmdCode.PLAT_SERVER_LIST, msg);
    }

    /// <summary>
    /// 登录平台服务器
    /// </summary>
    public static void doLoginPlatformServer()
    {
        if (!ConnectPlatform())
            return;
        C2SLogin msg = new C2SLogin();
        // UserName and Passward are read at call time, so they must be filled in before this is
        // called.
        msg.userName = DataManager.UserName;
        msg.password = DataManager.Passward;
        CNetManager.Send(CmdCode.PLAT_LOGIN, msg);
    }

    /// <summary>
    /// 平台登录成功, 连接选中的游戏服务器, 用平台给的token验证
    /// </summary>
    public static void doLoginGameServerCheck()
    {
        // LastSelectServerInfo must be set before this call. If it is null, reading server.IP
        // throws before any connection is tried.
        ServerInfo server = Singleton<UserInfo>.Instance.LastSelectServerInfo;
        // Unlike ConnectPlatform, this does not first test for an existing connection. A failed
        // connect returns silently and GAME_CHECK_LOGIN is not sent.
        if (!CNetManager.Connect(server.IP, server.Port))
            return;
        C2SCheckLogin msg = new C2SCheckLogin();
        // The token is taken from UserInfo as it stands when this runs.
        msg.token = Singleton<UserInfo>.Instance.Token;
        CNetManager.Send(CmdCode.GAME_CHECK_LOGIN, msg);
    }

    /// <summary>
    /// 进入游戏(单机时由LocalServer读档)
    /// </summary>
    public static void doLoginGameServer()
    {
        // Opens no connection of its own and sends through CClientSendMessage.Send, unlike the
        // other senders here, which use CNetManager.Send.
        C2SGuildLogin msg = new C2SGuildLogin();
        // UserInfo.ClientID is sent as the guildId of the login request.
        msg.guildId = Singleton<UserInfo>.Instance.ClientID;
        CClientSendMessage.Send(CmdCode.GAME_PRIME_LOGIN, msg);
    }

    /// <summary>
    /// 进入游戏成功, 到登录时所在的场景(交互场景和战斗由SCENE_REFURBISH进入)
    /// </summary>
    public static void NotifyGameLoginResult()
    {
        // Subscribers run before the state change below, so their work happens while the current
        // state is still active.
        if (Instance.GameLoginResult != null)
            Instance.GameLoginResult();
        // Only a login scene type of Guild triggers the move to STATE_WORLD here. Any other type
        // leaves the state unchanged in this method.
        if (GameWorld.gLoginServerSceneType == e_type_scene.Guild)
        {
            Singleton<StateTransform>.Instance.TransformState(StateManager.StateDefine.STATE_WORLD, StateTransform.TransformType.FadeInOut);
        }
    }

    /// <summary>
    /// 战斗数据已建好, 载入战斗地图
    /// </summary>
    public static void EnterBattleScene(int taskId)
    {
        // EnterBattleResult is declared in the battle region but raised only here, with the
        // taskId, and before LoadBattleScene starts.
        if (Instance.EnterBattleResult != null)
            Instance.EnterBattleResult(taskId);
        // GlobalBattle and its Raid must already exist, since MapID is read as soon as the event
        // handlers return.
        GameWorld.GlobalBattleManager.LoadBattleScene(GameWorld.GlobalBattle.Raid.MapID);
    }
    #endregion

    #region 登录
    /// <summary>
    /// The list given to doServerListResult reaches every subscriber as the same object reference.
    /// </summary>
    public delegate void OnServerListResult(List<ServerInfo> serverList);
    public event OnServerListResult serverListResult;
    /// <summary>
    /// Platform login, society creation and role creation results carry no data, only the signal
    /// that the reply arrived.
    /// </summary>
    public delegate void OnPlatformLoginResult();
    public event OnPlatformLoginResult PlatformLoginResult;
    public delegate void OnCreateSocietyResult();
    public event OnCreateSocietyResult CreateSocietyResult;
    public delegate void OnCreateRoleResult();
    public event OnCreateRoleResult CreateRoleResult;

    /// <summary>
    /// serverList is forwarded as received. An empty or null list is passed on without being
    /// checked.
    /// </summary>
    public static void doServerListResult(List<ServerInfo> serverList)
    {
        if (Instance.serverListResult != null)
            Instance.serverListResult(serverList);
    }
    /// <summary>
    /// Raises PlatformLoginResult. doLoginGameServerCheck is not called from here, so the next
    /// login step has to be started by a subscriber or another caller.
    /// </summary>
    public static void doPlatformLoginResult()
    {
        if (Instance.PlatformLoginResult != null)
            Instance.PlatformLoginResult();
    }
    /// <summary>
    /// Raises CreateSocietyResult, which has no arguments.
    /// </summary>
    public static void doCreateSocietyResult()
    {
        if (Instance.CreateSocietyResult != null)
            Instance.CreateSocietyResult();
    }
    /// <summary>
    /// Raises CreateRoleResult, which has no arguments.
    /// </summary>
    public static void doCreateRoleResult()
    {
        if (Instance.CreateRoleResult != null)
            Instance.CreateRoleResult();
    }
    #endregion

    #region 英雄
    /// <summary>
    /// This event is raised by doHeroFixRecruitList, whose name differs from the event's.
    /// </summary>
    public delegate void OnHeroGetFixRecruitList();
    public event OnHeroGetFixRecruitList HeroGetFixRecruitList;
    public delegate void OnHeroFixRecruitResult();
    public event OnHeroFixRecruitResult HeroFixRecruitResult;
    public delegate void OnHeroSoulRecruitResult();
    public event OnHeroSoulRecruitResult HeroSoulRecruitResult;
    public delegate void OnHeroFightPosResult();
    public event OnHeroFightPosResult HeroFightPosResult;
    public delegate void OnHeroInfoResult();
    public event OnHeroInfoResult HeroInfoResult;
    /// <summary>
    /// Upgrade, godhood and training save and reset results carry no data.
    /// </summary>
    public delegate void OnHeroUpGradeResult();
    public event OnHeroUpGradeResult HeroUpGradeResult;
    public delegate void OnHeroGodhoodUpResult();
    public event OnHeroGodhoodUpResult HeroGodhoodUpResult;
    public delegate void OnHeroGodhoodResetResult();
    public event OnHeroGodhoodResetResult HeroGodhoodResetResult;
    /// <summary>
    /// Training start is the only training event that carries data: the List&lt;Power&gt; passed to
    /// NotifyHeroTrainingStart.
    /// </summary>
    public delegate void OnHeroTrainingStartResult(List<Power> powerList);
    public event OnHeroTrainingStartResult HeroTrainingStartResult;
    public delegate void OnHeroTrainingSaveResult();
    public event OnHeroTrainingSaveResult HeroTrainingSaveResult;
    public delegate void OnHeroTrainingResetResult();
    public event OnHeroTrainingResetResult HeroTrainingResetResult;
    /// <summary>
    /// Entering soul exchange and hero search hands over their data objects. The search result
    /// itself carries a HeroSearchReward.
    /// </summary>
    public delegate void OnEnterHeroExchangeSoulResult(ExchangeSoulData data);
    public event OnEnterHeroExchangeSoulResult EnterHeroExchangeSoulResult;
    public delegate void OnSoulExchangeResult();
    public event OnSoulExchangeResult SoulExchangeResult;
    public delegate void OnRefreshSoulResult();
    public event OnRefreshSoulResult RefreshSoulResult;
    public delegate void OnEnterHeroSearchResult(HeroSearchData data);
    public event OnEnterHeroSearchResult EnterHeroSearchResult;
    public delegate void OnHeroSearchResult(HeroSearchReward reward);
    public event OnHeroSearchResult HeroSearchResult;
    /// <summary>
    /// Skill learn, operate and reset results carry no data.
    /// </summary>
    public delegate void OnSkillLearnResult();
    public event OnSkillLearnResult SkillLearnResult;
    public delegate void OnSkillOperateResult();
    public event OnSkillOperateResult SkillOperateResult;
    public delegate void OnSkillResetResult();
    public event OnSkillResetResult SkillResetResult;

    /// <summary>
    /// Raises HeroGetFixRecruitList, so screens waiting for the fixed recruit list subscribe to
    /// that name.
    /// </summary>
    public static void doHeroFixRecruitList()
    {
        if (Instance.HeroGetFixRecruitList != null)
            Instance.HeroGetFixRecruitList();
    }
    /// <summary>
    /// Raises HeroFixRecruitResult, a separate event from the recruit list above.
    /// </summary>
    public static void doHeroFixRecruitResult()
    {
        if (Instance.HeroFixRecruitResult != null)
            Instance.HeroFixRecruitResult();
    }
    public static void doHeroSoulRecruitResult()
    {
        if (Instance.HeroSoulRecruitResult != null)
            Instance.HeroSoulRecruitResult();
    }
    public static void doHeroFightPosResult()
    {
        if (Instance.HeroFightPosResult != null)
            Instance.HeroFightPosResult();
    }
    /// <summary>
    /// Raises HeroInfoResult, even though the method name lacks the Result suffix.
    /// </summary>
    public static void doHeroInfo()
    {
        if (Instance.HeroInfoResult != null)
            Instance.HeroInfoResult();
    }
    /// <summary>
    /// Raises HeroUpGradeResult, even though the method name lacks the Result suffix.
    /// </summary>
    public static void doHeroUpGrade()
    {
        if (Instance.HeroUpGradeResult != null)
            Instance.HeroUpGradeResult();
    }
    /// <summary>
    /// The godhood and training raisers use a Notify prefix but behave exactly like the do-prefixed
    /// ones.
    /// </summary>
    public static void NotifyHeroGodhoodUp()
    {
        if (Instance.HeroGodhoodUpResult != null)
            Instance.HeroGodhoodUpResult();
    }
    public static void NotifyHeroGodhoodReset()
    {
        if (Instance.HeroGodhoodResetResult != null)
            Instance.HeroGodhoodResetResult();
    }
    /// <summary>
    /// powerList is passed on as received, and the same reference goes to every subscriber.
    /// </summary>
    public static void NotifyHeroTrainingStart(List<Power> powerList)
    {
        if (Instance.HeroTrainingStartResult != null)
            Instance.HeroTrainingStartResult(powerList);
    }
    public static void NotifyHeroTrainingSave()
    {
        if (Instance.HeroTrainingSaveResult != null)
            Instance.HeroTrainingSaveResult();
    }
    public static void NotifyHeroTrainingReset()
    {
        if (Instance.HeroTrainingResetResult != null)
            Instance.HeroTrainingResetResult();
    }
    /// <summary>
    /// data is forwarded unchanged. Nothing here stores it, so a subscriber that needs it later
    /// must keep its own reference.
    /// </summary>
    public static void doEnterHeroExchangeSoulResult(ExchangeSoulData data)
    {
        if (Instance.EnterHeroExchangeSoulResult != null)
            Instance.EnterHeroExchangeSoulResult(data);
    }
    public static void doSoulExchangeResult()
    {
        if (Instance.SoulExchangeResult != null)
            Instance.SoulExchangeResult();
    }
    public static void doRefreshSoulResult()
    {
        if (Instance.RefreshSoulResult != null)
            Instance.RefreshSoulResult();
    }
    /// <summary>
    /// Entering hero search delivers HeroSearchData. The later search outcome arrives separately
    /// through doHeroSearchResult.
    /// </summary>
    public static void doEnterHeroSearchResult(HeroSearchData data)
    {
        if (Instance.EnterHeroSearchResult != null)
            Instance.EnterHeroSearchResult(data);
    }
    /// <summary>
    /// reward is forwarded as received, with no null check.
    /// </summary>
    public static void doHeroSearchResult(HeroSearchReward reward)
    {
        if (Instance.HeroSearchResult != null)
            Instance.HeroSearchResult(reward);
    }
    public static void doSkillLearnResult()
    {
        if (Instance.SkillLearnResult != null)
            Instance.SkillLearnResult();
    }
    public static void doSkillOperateResult()
    {
        if (Instance.SkillOperateResult != null)
            Instance.SkillOperateResult();
    }
    /// <summary>
    /// Raises SkillResetResult, the last event in the hero region.
    /// </summary>
    public static void doSkillResetResult()
    {
        if (Instance.SkillResetResult != null)
            Instance.SkillResetResult();
    }
    #endregion

    #region 公会建筑
    /// <summary>
    /// Building upgrade and remove results carry no data.
    /// </summary>
    public delegate void OnBuildingUpgradeResult();
    public event OnBuildingUpgradeResult BuildingUpgradeResult;
    public delegate void OnBuildingRemoveResult();
    public event OnBuildingRemoveResult BuildingRemoveResult;

    /// <summary>
    /// Raises BuildingUpgradeResult, which has no arguments.
    /// </summary>
    public static void doBuildingUpgradeResult()
    {
        if (Instance.BuildingUpgradeResult != null)
            Instance.BuildingUpgradeResult();
    }
    /// <summary>
    /// Raises BuildingRemoveResult, which has no arguments.
    /// </summary>
    public static void doBuildingRemoveResult()
    {
        if (Instance.BuildingRemoveResult != null)
            Instance.BuildingRemoveResult();
    }
    #endregion

    #region 物品
    /// <summary>
    /// Carries one int, addCount, passed through from doQuestStoreItemList.
    /// </summary>
    public delegate void OnQuestStoreItemList(int addCount);
    public event OnQuestStoreItemList QuestStoreItemList;
    public delegate void OnViewItemDetailResult();
    public event OnViewItemDetailResult ViewItemDetailResult;
    public delegate void OnItemEquipResult();
    public event OnItemEquipResult ItemEquipResult;
    public delegate void OnItemUnEquipResult();
    public event OnItemUnEquipResult ItemUnEquipResult;
    public delegate void OnItemSellResult();
    public event OnItemSellResult ItemSellResult;
    public delegate void OnItemIntensifyResult();
    public event OnItemIntensifyResult ItemIntensifyResult;
    public delegate void OnItemInlayResult();
    public event OnItemInlayResult ItemInlayResult;
    public delegate void OnItemInlayReplaceResult();
    public event OnItemInlayReplaceResult ItemInlayReplaceResult;
    public delegate void OnItemDecomResult();
    public event OnItemDecomResult ItemDecomResult;
    public delegate void OnItemIndentifyResult();
    public event OnItemIndentifyResult ItemIndentifyResult;
    public delegate void OnItemComposeResult();
    public event OnItemComposeResult ItemComposeResult;
    public delegate void OnItemUseResult();
    public event OnItemUseResult ItemUseResult;
    /// <summary>
    /// The shop list delivers both the items and the ShopData in one call, so subscribers receive
    /// them together.
    /// </summary>
    public delegate void OnShopItemListResult(List<ShopItem> shopItemList, ShopData shopData);
    public event OnShopItemListResult ShopItemListResult;
    /// <summary>
    /// A purchase result carries an int goodWill and a ShopGoodWillRewardShow, in that order.
    /// </summary>
    public delegate void OnShopItemBuyResult(int goodWill, ShopGoodWillRewardShow goodWillReward);
    public event OnShopItemBuyResult ShopItemBuyResult;
    /// <summary>
    /// A refresh carries a single ShopItem rather than a list.
    /// </summary>
    public delegate void OnShopItemRefreshResult(ShopItem item);
    public event OnShopItemRefreshResult ShopItemRefreshResult;

    /// <summary>
    /// addCount is forwarded as given, with no range check.
    /// </summary>
    public static void doQuestStoreItemList(int addCount)
    {
        if (Instance.QuestStoreItemList != null)
            Instance.QuestStoreItemList(addCount);
    }
    /// <summary>
    /// Equip, unequip, sell, intensify, inlay, decompose, identify, compose and use each raise
    /// their own argument-free event.
    /// </summary>
    public static void doItemEquipResult()
    {
        if (Instance.ItemEquipResult != null)
            Instance.ItemEquipResult();
    }
    public static void doItemUnEquipResult()
    {
        if (Instance.ItemUnEquipResult != null)
            Instance.ItemUnEquipResult();
    }
    public static void doItemSellResult()
    {
        if (Instance.ItemSellResult != null)
            Instance.ItemSellResult();
    }
    public static void doItemIntensifyResult()
    {
        if (Instance.ItemIntensifyResult != null)
            Instance.ItemIntensifyResult();
    }
    public static void doItemInlayResult()
    {
        if (Instance.ItemInlayResult != null)
            Instance.ItemInlayResult();
    }
    public static void doItemInlayReplaceResult()
    {
        if (Instance.ItemInlayReplaceResult != null)
            Instance.ItemInlayReplaceResult();
    }
    public static void doItemDecomResult()
    {
        if (Instance.ItemDecomResult != null)
            Instance.ItemDecomResult();
    }
    public static void doItemIndentifyResult()
    {
        if (Instance.ItemIndentifyResult != null)
            Instance.ItemIndentifyResult();
    }
    public static void doItemComposeResult()
    {
        if (Instance.ItemComposeResult != null)
            Instance.ItemComposeResult();
    }
    public static void doItemUseResult()
    {
        if (Instance.ItemUseResult != null)
            Instance.ItemUseResult();
    }
    /// <summary>
    /// Both arguments go to every subscriber in the same call, in declaration order.
    /// </summary>
    public static void doShopItemListResult(List<ShopItem> shopItemList, ShopData shopData)
    {
        if (Instance.ShopItemListResult != null)
            Instance.ShopItemListResult(shopItemList, shopData);
    }
    /// <summary>
    /// goodWill and goodWillReward are forwarded unchanged.
    /// </summary>
    public static void doShopItemBuyResult(int goodWill, ShopGoodWillRewardShow goodWillReward)
    {
        if (Instance.ShopItemBuyResult != null)
            Instance.ShopItemBuyResult(goodWill, goodWillReward);
    }
    /// <summary>
    /// item is forwarded as received.
    /// </summary>
    public static void doShopItemRefreshResult(ShopItem item)
    {
        if (Instance.ShopItemRefreshResult != null)
            Instance.ShopItemRefreshResult(item);
    }
    #endregion

    #region 交互场景
    /// <summary>
    /// Entering and leaving the city scene are separate argument-free events.
    /// </summary>
    public delegate void OnEnterSceneCityResult();
    public event OnEnterSceneCityResult EnterSceneCityResult;
    public delegate void OnExitSceneCityResult();
    public event OnExitSceneCityResult ExitSceneCityResult;
    public delegate void OnSandMapPointList();
    public event OnSandMapPointList SandMapPointListResult;
    public delegate void OnCityLineListResult();
    public event OnCityLineListResult CityLineListResult;
    /// <summary>
    /// Player in and player change each carry a GameGuild. Player out carries nothing.
    /// </summary>
    public delegate void OnMapPlayerInResult(GameGuild guild);
    public event OnMapPlayerInResult MapPlayerInResult;
    public delegate void OnMapPlayerOutResult();
    public event OnMapPlayerOutResult MapPlayerOutResult;
    public delegate void OnMapPlayerChangeResult(GameGuild guild);
    public event OnMapPlayerChangeResult MapPlayerChangeResult;
    public delegate void OnTeamCreateResult();
    public event OnTeamCreateResult TeamCreateResult;
    /// <summary>
    /// A disband is the only team event with data, a TeamDisbandType.
    /// </summary>
    public delegate void OnTeamDisbandResult(TeamDisbandType disbandType);
    public event OnTeamDisbandResult TeamDisbandResult;
    public delegate void OnTeamPlayerInResult();
    public event OnTeamPlayerInResult TeamPlayerInResult;
    public delegate void OnTeamPlayerOutResult();
    public event OnTeamPlayerOutResult TeamPlayerOutResult;
    public delegate void OnTeamLeaderChangeResult();
    public event OnTeamLeaderChangeResult TeamLeaderChangeResult;
    /// <summary>
    /// PushMessageNotify carries the PushMessage and PushMessageResult carries nothing. They are
    /// raised by differently named methods.
    /// </summary>
    public delegate void OnPushMessageNotify(PushMessage pushMessage);
    public event OnPushMessageNotify PushMessageNotify;
    public delegate void OnPushMessageResult();
    public event OnPushMessageResult PushMessageResult;

    /// <summary>
    /// Raises EnterSceneCityResult, which has no arguments.
    /// </summary>
    public static void NotifyEnterSceneCity()
    {
        if (Instance.EnterSceneCityResult != null)
            Instance.EnterSceneCityResult();
    }
    /// <summary>
    /// Raises ExitSceneCityResult, which has no arguments.
    /// </summary>
    public static void NotifyExitSceneCity()
    {
        if (Instance.ExitSceneCityResult != null)
            Instance.ExitSceneCityResult();
    }
    /// <summary>
    /// Raises SandMapPointListResult. The delegate type is named OnSandMapPointList.
    /// </summary>
    public static void NotifySandMapPointList()
    {
        if (Instance.SandMapPointListResult != null)
            Instance.SandMapPointListResult();
    }
    public static void NotifyCityLineList()
    {
        if (Instance.CityLineListResult != null)
            Instance.CityLineListResult();
    }
    /// <summary>
    /// guild is forwarded to all subscribers as the same reference.
    /// </summary>
    public static void NotifyMapPlayerIn(GameGuild guild)
    {
        if (Instance.MapPlayerInResult != null)
            Instance.MapPlayerInResult(guild);
    }
    public static void NotifyMapPlayerOut()
    {
        if (Instance.MapPlayerOutResult != null)
            Instance.MapPlayerOutResult();
    }
    /// <summary>
    /// Like NotifyMapPlayerIn, this forwards a GameGuild, but it goes to a separate event.
    /// </summary>
    public static void NotifyMapPlayerChange(GameGuild guild)
    {
        if (Instance.MapPlayerChangeResult != null)
            Instance.MapPlayerChangeResult(guild);
    }
    public static void NotifyTeamCreate()
    {
        if (Instance.TeamCreateResult != null)
            Instance.TeamCreateResult();
    }
    /// <summary>
    /// disbandType is forwarded as received.
    /// </summary>
    public static void NotifyTeamDisband(TeamDisbandType disbandType)
    {
        if (Instance.TeamDisbandResult != null)
            Instance.TeamDisbandResult(disbandType);
    }
    public static void NotifyTeamPlayerIn()
    {
        if (Instance.TeamPlayerInResult != null)
            Instance.TeamPlayerInResult();
    }
    public static void NotifyTeamPlayerOut()
    {
        if (Instance.TeamPlayerOutResult != null)
            Instance.TeamPlayerOutResult();
    }
    /// <summary>
    /// Raises TeamLeaderChangeResult, which has no arguments.
    /// </summary>
    public static void NotifyTeamLeaderChange()
    {
        if (Instance.TeamLeaderChangeResult != null)
            Instance.TeamLeaderChangeResult();
    }
    /// <summary>
    /// Raises PushMessageNotify, not PushMessageResult, despite the MessageBox in the method name.
    /// </summary>
    public static void NotifyPushMessageBox(PushMessage pushMessage)
    {
        if (Instance.PushMessageNotify != null)
            Instance.PushMessageNotify(pushMessage);
    }
    /// <summary>
    /// Raises PushMessageResult, the argument-free counterpart of the notify above.
    /// </summary>
    public static void DoPushMessageResult()
    {
        if (Instance.PushMessageResult != null)
            Instance.PushMessageResult();
    }
    #endregion

    #region 战斗
    /// <summary>
    /// This event has no raiser in this region. EnterBattleScene raises it just before loading the
    /// battle map.
    /// </summary>
    public delegate void OnEnterBattleResult(int taskId);
    public event OnEnterBattleResult EnterBattleResult;
    public delegate void OnRoleAddToScene(GameActor actor);
    public event OnRoleAddToScene RoleAddToScene;
    public delegate void OnRoleAttrUpdate(GameActor actor);
    public event OnRoleAttrUpdate RoleAttrUpdate;
    /// <summary>
    /// RoleMove gives the server point list before the actor. MoveControl.Move accepts the same
    /// List&lt;ServerPoint&gt; type.
    /// </summary>
    public delegate void OnRoleMove(List<ServerPoint> movePosList, GameActor actor);
    public event OnRoleMove RoleMove;
    public delegate void OnAttackSingResult(SingHandleData data);
    public event OnAttackSingResult AttackSingResult;
    /// <summary>
    /// The animation play event forwards five values: actor, state id, time, a ServerPoint and a
    /// ServerAngle.
    /// </summary>
    public delegate void OnAnimationPlayResult(GameActor actor, int animeStateID, int animeTime, ServerPoint point, ServerAngle angle);
    public event OnAnimationPlayResult AnimationPlayResult;
    public delegate void OnAnimationDamage(AttackHandleData data);
    public event OnAnimationDamage AnimationDamage;
    public delegate void OnBattleBuff(GameActor target, GameActor attacker);
    public event OnBattleBuff BattleBuff;
    /// <summary>
    /// Angle and speed arrive as ints with a ServerPoint position, and are forwarded without
    /// conversion.
    /// </summary>
    public delegate void OnActorTurnDirection(GameActor actor, int angle, ServerPoint position, int speed);
    public event OnActorTurnDirection ActorTurnDirection;
    /// <summary>
    /// A stiff notification adds an int stiffTime and an e_type_stiff to the actor, angle and
    /// position.
    /// </summary>
    public delegate void OnActorStiffNotify(GameActor actor, int angle, ServerPoint position, int stiffTime, e_type_stiff stiffType);
    public event OnActorStiffNotify ActorStiffNotify;
    /// <summary>
    /// A monster part destruction carries the actor and an int animeID.
    /// </summary>
    public delegate void OnMonsterPartDestroyResult(GameActor actor, int animeID);
    public event OnMonsterPartDestroyResult MonsterPartDestroyResult;
    public delegate void OnBattlePlayerExitResult(GameActor actor);
    public event OnBattlePlayerExitResult BattlePlayerExitResult;
    public delegate void OnBattleTriggerNotify(int triggerId);
    public event OnBattleTriggerNotify BattleTriggerNotify;
    /// <summary>
    /// The lock notify carries a bool isLock and an int battleLeftTime together.
    /// </summary>
    public delegate void OnBattleLockNotify(bool isLock, int battleLeftTime);
    public event OnBattleLockNotify BattleLockNotify;
    public delegate void OnBattleKickNotify();
    public event OnBattleKickNotify BattleKickNotify;
    public delegate void OnBattleEndResult();
    public event OnBattleEndResult BattleEndResult;
    public delegate void OnBattleLeaveResult();
    public event OnBattleLeaveResult BattleLeaveResult;

    /// <summary>
    /// actor is forwarded unchanged to all subscribers.
    /// </summary>
    public static void NotifyRoleAddToScene(GameActor actor)
    {
        if (Instance.RoleAddToScene != null)
            Instance.RoleAddToScene(actor);
    }
    public static void doRoleAttrUpdate(GameActor actor)
    {
        if (Instance.RoleAttrUpdate != null)
            Instance.RoleAttrUpdate(actor);
    }
    /// <summary>
    /// Argument order matches the delegate: the point list first, then the actor.
    /// </summary>
    public static void doRoleMove(List<ServerPoint> movePosList, GameActor actor)
    {
        if (Instance.RoleMove != null)
            Instance.RoleMove(movePosList, actor);
    }
    public static void doAttackSingResult(SingHandleData data)
    {
        if (Instance.AttackSingResult != null)
            Instance.AttackSingResult(data);
    }
    /// <summary>
    /// All five values are forwarded in the order received, with no unit conversion.
    /// </summary>
    public static void doAnimationPlayResult(GameActor actor, int animeStateID, int animeTime, ServerPoint point, ServerAngle angle)
    {
        if (Instance.AnimationPlayResult != null)
            Instance.AnimationPlayResult(actor, animeStateID, animeTime, point, angle);
    }
    public static void NotifyAnimationDamage(AttackHandleData data)
    {
        if (Instance.AnimationDamage != null)
            Instance.AnimationDamage(data);
    }
    /// <summary>
    /// Forwards the target before the attacker.
    /// </summary>
    public static void NotifyBattleBuff(GameActor target, GameActor attacker)
    {
        if (Instance.BattleBuff != null)
            Instance.BattleBuff(target, attacker);
    }
    public static void doActorTurnDirection(GameActor actor, int angle, ServerPoint position, int speed)
    {
        if (Instance.ActorTurnDirection != null)
            Instance.ActorTurnDirection(actor, angle, position, speed);
    }
    /// <summary>
    /// stiffTime and stiffType are passed through without change.
    /// </summary>
    public static void doActorStiffNotify(GameActor actor, int angle, ServerPoint position, int stiffTime, e_type_stiff stiffType)
    {
        if (Instance.ActorStiffNotify != null)
            Instance.ActorStiffNotify(actor, angle, position, stiffTime, stiffType);
    }
    public static void NotifyMonsterPartDestroy(GameActor actor, int animeID)
    {
        if (Instance.MonsterPartDestroyResult != null)
            Instance.MonsterPartDestroyResult(actor, animeID);
    }
    public static void NotifyBattlePlayerExit(GameActor actor)
    {
        if (Instance.BattlePlayerExitResult != null)
            Instance.BattlePlayerExitResult(actor);
    }
    /// <summary>
    /// triggerId is forwarded as received.
    /// </summary>
    public static void DoBattleTriggerNotify(int triggerId)
    {
        if (Instance.BattleTriggerNotify != null)
            Instance.BattleTriggerNotify(triggerId);
    }
    /// <summary>
    /// isLock and battleLeftTime are raised together in one call.
    /// </summary>
    public static void DoBattleLockNotify(bool isLock, int battleLeftTime)
    {
        if (Instance.BattleLockNotify != null)
            Instance.BattleLockNotify(isLock, battleLeftTime);
    }
    public static void DoBattleKickNotify()
    {
        if (Instance.BattleKickNotify != null)
            Instance.BattleKickNotify();
    }
    /// <summary>
    /// Raises BattleEndResult, even though the method name ends in Notify.
    /// </summary>
    public static void DoBattleEndNotify()
    {
        if (Instance.BattleEndResult != null)
            Instance.BattleEndResult();
    }
    /// <summary>
    /// Raises BattleLeaveResult, which has no arguments and is separate from BattleEndResult.
    /// </summary>
    public static void NotifyBattleLeave()
    {
        if (Instance.BattleLeaveResult != null)
            Instance.BattleLeaveResult();
    }
    #endregion

    #region 任务 成就 活动 竞技场
    /// <summary>
    /// The raid list, achievement list and activity list each arrive as one List argument.
    /// </summary>
    public delegate void OnRaidListResult(List<Raid> raidList);
    public event OnRaidListResult RaidListResult;
    public delegate void OnEnterHuntMissionResult(MissionHuntData data);
    public event OnEnterHuntMissionResult EnterHuntMissionResult;
    public delegate void OnHuntMissionUpdateResult(MissionHuntData data);
    public event OnHuntMissionUpdateResult HuntMissionUpdateResult;
    public delegate void OnAchievementListResult(List<Achievement> achievementList);
    public event OnAchievementListResult AchievementListResult;
    /// <summary>
    /// The achievement reward passes two lists, achievedList then nextAchievedList.
    /// </summary>
    public delegate void OnAchievementRewardResult(List<Achievement> achievedList, List<Achievement> nextAchievedList);
    public event OnAchievementRewardResult AchievementRewardResult;
    public delegate void OnActivityListResult(List<Activity> activityList);
    public event OnActivityListResult ActivityListResult;
    /// <summary>
    /// The activity reward passes two lists, activeList then changeActive.
    /// </summary>
    public delegate void OnActivityRewardResult(List<Activity> activeList, List<Activity> changeActive);
    public event OnActivityRewardResult ActivityRewardResult;
    /// <summary>
    /// Entering the arena and fetching the rank list both carry ArenaData, but they are separate
    /// events.
    /// </summary>
    public delegate void OnEnterArenaResult(ArenaData data);
    public event OnEnterArenaResult EnterArenaResult;
    public delegate void OnGetArenaRankListResult(ArenaData data);
    public event OnGetArenaRankListResult GetArenaRankListResult;
    public delegate void OnQuitArenaApplyResult();
    public event OnQuitArenaApplyResult QuitArenaApplyResult;

    /// <summary>
    /// raidList is forwarded as received.
    /// </summary>
    public static void doRaidListResult(List<Raid> raidList)
    {
        if (Instance.RaidListResult != null)
            Instance.RaidListResult(raidList);
    }
    public static void doEnterHuntMissionResult(MissionHuntData data)
    {
        if (Instance.EnterHuntMissionResult != null)
            Instance.EnterHuntMissionResult(data);
    }
    public static void doHuntMissionUpdateResult(MissionHuntData data)
    {
        if (Instance.HuntMissionUpdateResult != null)
            Instance.HuntMissionUpdateResult(data);
    }
    public static void doAchievementListResult(List<Achievement> achievementList)
    {
        if (Instance.AchievementListResult != null)
            Instance.AchievementListResult(achievementList);
    }
    /// <summary>
    /// Both lists go to subscribers in the same order as the parameters.
    /// </summary>
    public static void doAchievementRewardResult(List<Achievement> achievedList, List<Achievement> nextAchievedList)
    {
        if (Instance.AchievementRewardResult != null)
            Instance.AchievementRewardResult(achievedList, nextAchievedList);
    }
    public static void doActivityListResult(List<Activity> activityList)
    {
        if (Instance.ActivityListResult != null)
            Instance.ActivityListResult(activityList);
    }
    /// <summary>
    /// activeList and changeActive are forwarded in parameter order.
    /// </summary>
    public static void doActivityRewardResult(List<Activity> activeList, List<Activity> changeActive)
    {
        if (Instance.ActivityRewardResult != null)
            Instance.ActivityRewardResult(activeList, changeActive);
    }
    public static void doEnterArenaResult(ArenaData data)
    {
        if (Instance.EnterArenaResult != null)
            Instance.EnterArenaResult(data);
    }
    /// <summary>
    /// Uses the same ArenaData type as doEnterArenaResult but raises GetArenaRankListResult.
    /// </summary>
    public static void doGetArenaRankListResult(ArenaData data)
    {
        if (Instance.GetArenaRankListResult != null)
            Instance.GetArenaRankListResult(data);
    }
    /// <summary>
    /// Raises QuitArenaApplyResult, which has no arguments.
    /// </summary>
    public static void doQuitArenaApplyResult()
    {
        if (Instance.QuitArenaApplyResult != null)
            Instance.QuitArenaApplyResult();
    }
    #endregion

    #region 聊天 好友
    /// <summary>
    /// Incoming chat arrives as a List&lt;ChatMsg&gt;.
    /// </summary>
    public delegate void OnChatReciveNotify(List<ChatMsg> chatList);
    public event OnChatReciveNotify ChatReciveNotify;
    /// <summary>
    /// Getting and searching friends both deliver a List&lt;GameGuild&gt;, through separate events.
    /// </summary>
    public delegate void OnGetFriendListResult(List<GameGuild> friendList);
    public event OnGetFriendListResult GetFriendListResult;
    public delegate void OnSearchFriendListResult(List<GameGuild> friendList);
    public event OnSearchFriendListResult SearchFriendListResult;
    /// <summary>
    /// Add, delete, shield and unshield results carry no data.
    /// </summary>
    public delegate void OnAddFriendResult();
    public event OnAddFriendResult AddFriendResult;
    public delegate void OnDeleteFriendResult();
    public event OnDeleteFriendResult DeleteFriendResult;
    public delegate void OnShieldFriendResult();
    public event OnShieldFriendResult ShieldFriendResult;
    public delegate void OnOffShieldFriendResult();
    public event OnOffShieldFriendResult OffShieldFriendResult;

    /// <summary>
    /// chatList is forwarded as received. Nothing here stores it.
    /// </summary>
    public static void doChatReciveNotify(List<ChatMsg> chatList)
    {
        if (Instance.ChatReciveNotify != null)
            Instance.ChatReciveNotify(chatList);
    }
    /// <summary>
    /// Raises GetFriendListResult with the list it receives.
    /// </summary>
    public static void DoGetFriendListResult(List<GameGuild> friendList)
    {
        if (Instance.GetFriendListResult != null)
            Instance.GetFriendListResult(friendList);
    }
    /// <summary>
    /// Raises SearchFriendListResult, not GetFriendListResult, though the argument type is the
    /// same.
    /// </summary>
    public static void DoSearchFriendListResult(List<GameGuild> friendList)
    {
        if (Instance.SearchFriendListResult != null)
            Instance.SearchFriendListResult(friendList);
    }
    public static void DoAddFriendResult()
    {
        if (Instance.AddFriendResult != null)
            Instance.AddFriendResult();
    }
    public static void DoDeleteFriendResult()
    {
        if (Instance.DeleteFriendResult != null)
            Instance.DeleteFriendResult();
    }
    public static void DoShieldFriendResult()
    {
        if (Instance.ShieldFriendResult != null)
            Instance.ShieldFriendResult();
    }
    /// <summary>
    /// Raises OffShieldFriendResult, the last event in the friend region.
    /// </summary>
    public static void DoOffShieldFriendResult()
    {
        if (Instance.OffShieldFriendResult != null)
            Instance.OffShieldFriendResult();
    }
    #endregion

    #region 商贸城 摆摊
    /// <summary>
    /// Submitting goods and finding one's own goods each deliver a List&lt;Goods&gt;.
    /// </summary>
    public delegate void OnSubmitSellGoodsResult(List<Goods> goodsList);
    public event OnSubmitSellGoodsResult SubmitSellGoodsResult;
    public delegate void OnFindMySellGoodsResult(List<Goods> goodsList);
    public event OnFindMySellGoodsResult FindMySellGoodsResult;
    public delegate void OnRetrieveSellGoodsResult();
    public event OnRetrieveSellGoodsResult RetrieveSellGoodsResult;
    /// <summary>
    /// allCount is a separate int from goodsList, so nothing here makes it equal goodsList.Count.
    /// </summary>
    public delegate void OnFindSellGoodsResult(int allCount, List<Goods> goodsList);
    public event OnFindSellGoodsResult FindSellGoodsResult;
    public delegate void OnFindSellGoodsByIdResult(Goods goods);
    public event OnFindSellGoodsByIdResult FindSellGoodsByIdResult;
    public delegate void OnBuySellGoodsResult();
    public event OnBuySellGoodsResult BuySellGoodsResult;
    public delegate void OnGetPurchasePriceResult(int price);
    public event OnGetPurchasePriceResult GetPurchasePriceResult;
    public delegate void OnSubmitOrderResult(List<Order> orderList);
    public event OnSubmitOrderResult SubmitOrderResult;
    public delegate void OnFindMyOrderResult(List<Order> orderList);
    public event OnFindMyOrderResult FindMyOrderResult;
    public delegate void OnRetrieveOrderResult();
    public event OnRetrieveOrderResult RetrieveOrderResult;
    /// <summary>
    /// Orders follow the same pattern as goods: an int allCount plus a List&lt;Order&gt;.
    /// </summary>
    public delegate void OnFindOrdersResult(int allCount, List<Order> orderList);
    public event OnFindOrdersResult FindOrdersResult;
    public delegate void OnFindOrderByIdResult(Order order);
    public event OnFindOrderByIdResult FindOrderByIdResult;
    public delegate void OnProvideGoodsResult();
    public event OnProvideGoodsResult ProvideGoodsResult;
    /// <summary>
    /// StartStallResult is raised by DoStallStartResult, whose name puts the words in a different
    /// order.
    /// </summary>
    public delegate void OnStartStallResult();
    public event OnStartStallResult StartStallResult;
    public delegate void OnFindStallGoodsListResult(List<StallGoods> stallGoodsList);
    public event OnFindStallGoodsListResult FindStallGoodsListResult;
    public delegate void OnStallGoodsBuyResult();
    public event OnStallGoodsBuyResult StallGoodsBuyResult;
    public delegate void OnStallGetLogResult(List<SellLog> sellLogList);
    public event OnStallGetLogResult StallGetLogResult;
    /// <summary>
    /// The stall end result carries allSellCount and allMoney1.
    /// </summary>
    public delegate void OnStallEndResult(int allSellCount, int allMoney1);
    public event OnStallEndResult StallEndResult;
    /// <summary>
    /// The bought notify adds a SellLog and a bool isOver ahead of the same two totals that the end
    /// result carries.
    /// </summary>
    public delegate void OnStallGoodsBoughtNotify(SellLog sellLog, bool isOver, int allSellCount, int allMoney1);
    public event OnStallGoodsBoughtNotify StallGoodsBoughtNotify;

    public static void DoSubmitSellGoodsResult(List<Goods> goodsList)
    {
        if (Instance.SubmitSellGoodsResult != null)
            Instance.SubmitSellGoodsResult(goodsList);
    }
    public static void DoFindMySellGoodsResult(List<Goods> goodsList)
    {
        if (Instance.FindMySellGoodsResult != null)
            Instance.FindMySellGoodsResult(goodsList);
    }
    public static void DoRetrieveSellGoodsResult()
    {
        if (Instance.RetrieveSellGoodsResult != null)
            Instance.RetrieveSellGoodsResult();
    }
    /// <summary>
    /// allCount and goodsList are forwarded in parameter order.
    /// </summary>
    public static void DoFindSellGoodsResult(int allCount, List<Goods> goodsList)
    {
        if (Instance.FindSellGoodsResult != null)
            Instance.FindSellGoodsResult(allCount, goodsList);
    }
    public static void DoFindSellGoodsByIdResult(Goods goods)
    {
        if (Instance.FindSellGoodsByIdResult != null)
            Instance.FindSellGoodsByIdResult(goods);
    }
    public static void DoBuySellGoodsResult()
    {
        if (Instance.BuySellGoodsResult != null)
            Instance.BuySellGoodsResult();
    }
    /// <summary>
    /// price is forwarded as an int.
    /// </summary>
    public static void DoGetPurchasePriceResult(int price)
    {
        if (Instance.GetPurchasePriceResult != null)
            Instance.GetPurchasePriceResult(price);
    }
    public static void DoSubmitOrderResult(List<Order> orderList)
    {
        if (Instance.SubmitOrderResult != null)
            Instance.SubmitOrderResult(orderList);
    }
    public static void DoFindMyOrderResult(List<Order> orderList)
    {
        if (Instance.FindMyOrderResult != null)
            Instance.FindMyOrderResult(orderList);
    }
    public static void DoRetrieveOrderResult()
    {
        if (Instance.RetrieveOrderResult != null)
            Instance.RetrieveOrderResult();
    }
    /// <summary>
    /// Same shape as DoFindSellGoodsResult, but for orders.
    /// </summary>
    public static void DoFindOrdersResult(int allCount, List<Order> orderList)
    {
        if (Instance.FindOrdersResult != null)
            Instance.FindOrdersResult(allCount, orderList);
    }
    public static void DoFindOrderByIdResult(Order order)
    {
        if (Instance.FindOrderByIdResult != null)
            Instance.FindOrderByIdResult(order);
    }
    public static void DoProvideGoodsResult()
    {
        if (Instance.ProvideGoodsResult != null)
            Instance.ProvideGoodsResult();
    }
    /// <summary>
    /// Raises StartStallResult.
    /// </summary>
    public static void DoStallStartResult()
    {
        if (Instance.StartStallResult != null)
            Instance.StartStallResult();
    }
    public static void DoFindStallGoodsListResult(List<StallGoods> stallGoodsList)
    {
        if (Instance.FindStallGoodsListResult != null)
            Instance.FindStallGoodsListResult(stallGoodsList);
    }
    public static void DoStallGoodsBuyResult()
    {
        if (Instance.StallGoodsBuyResult != null)
            Instance.StallGoodsBuyResult();
    }
    public static void DoStallGetLogResult(List<SellLog> sellLogList)
    {
        if (Instance.StallGetLogResult != null)
            Instance.StallGetLogResult(sellLogList);
    }
    public static void DoStallEndResult(int allSellCount, int allMoney1)
    {
        if (Instance.StallEndResult != null)
            Instance.StallEndResult(allSellCount, allMoney1);
    }
    /// <summary>
    /// All four values are forwarded in the declared order: sellLog, isOver, allSellCount,
    /// allMoney1.
    /// </summary>
    public static void DoStallGoodsBoughtNotify(SellLog sellLog, bool isOver, int allSellCount, int allMoney1)
    {
        if (Instance.StallGoodsBoughtNotify != null)
            Instance.StallGoodsBoughtNotify(sellLog, isOver, allSellCount, allMoney1);
    }
    #endregion

    #region 邮件 国家
    /// <summary>
    /// The mail list carries allCount, the list and newCount, in that order.
    /// </summary>
    public delegate void OnFindMailListResult(int allCount, List<MailBase> mailBaseList, int newCount);
    public event OnFindMailListResult FindMailListResult;
    public delegate void OnGetMailDetailResult(Mail mail);
    public event OnGetMailDetailResult GetMailDetailResult;
    /// <summary>
    /// NewMailNoticeResult is raised by DoNewMailNotifyResult, and its long mailId comes before the
    /// sender name.
    /// </summary>
    public delegate void OnNewMailNoticeResult(long mailId, string senderName);
    public event OnNewMailNoticeResult NewMailNoticeResult;
    /// <summary>
    /// Attachment extraction forwards seven values: mail ids, money1 to money3, elite, prestige and
    /// items.
    /// </summary>
    public delegate void OnExtractAttachmentByTypeResult(List<long> mailIdList, int money1, int money2, int money3, int elite, int prestige, List<ActorItem> mailItems);
    public event OnExtractAttachmentByTypeResult ExtractAttachmentByTypeResult;
    /// <summary>
    /// Mail counts arrive as a Dictionary keyed by e_type_MAIL.
    /// </summary>
    public delegate void OnGetMailNumResult(Dictionary<e_type_MAIL, MailStatusNum> mailNums);
    public event OnGetMailNumResult GetMailNumResult;
    public delegate void OnGetAttachmentResult();
    public event OnGetAttachmentResult GetAttachmentResult;
    public delegate void OnSendPlayerMailResult();
    public event OnSendPlayerMailResult SendPlayerMailResult;
    public delegate void OnSendGmMailResult();
    public event OnSendGmMailResult SendGmMailResult;
    public delegate void OnDeleteMailResult();
    public event OnDeleteMailResult DeleteMailResult;
    public delegate void OnGetCountryMemberResult(CountryMember countryMember);
    public event OnGetCountryMemberResult GetCountryMemberResult;
    public delegate void OnGetCountryResult(Country country);
    public event OnGetCountryResult GetCountryResult;

    /// <summary>
    /// Argument order matches the delegate.
    /// </summary>
    public static void DoFindMailListResult(int allCount, List<MailBase> mailBaseList, int newCount)
    {
        if (Instance.FindMailListResult != null)
            Instance.FindMailListResult(allCount, mailBaseList, newCount);
    }
    public static void DoGetMailDetailResult(Mail mail)
    {
        if (Instance.GetMailDetailResult != null)
            Instance.GetMailDetailResult(mail);
    }
    /// <summary>
    /// Raises NewMailNoticeResult. The method says Notify and the event says Notice.
    /// </summary>
    public static void DoNewMailNotifyResult(long mailId, string senderName)
    {
        if (Instance.NewMailNoticeResult != null)
            Instance.NewMailNoticeResult(mailId, senderName);
    }
    /// <summary>
    /// Named without a Result suffix but raises ExtractAttachmentByTypeResult. The seven values
    /// keep their parameter order.
    /// </summary>
    public static void DoExtractAttachmentByType(List<long> mailIdList, int money1, int money2, int money3, int elite, int prestige, List<ActorItem> mailItems)
    {
        if (Instance.ExtractAttachmentByTypeResult != null)
            Instance.ExtractAttachmentByTypeResult(mailIdList, money1, money2, money3, elite, prestige, mailItems);
    }
    /// <summary>
    /// mailNums is forwarded as the same Dictionary reference.
    /// </summary>
    public static void DoGetMailNumResult(Dictionary<e_type_MAIL, MailStatusNum> mailNums)
    {
        if (Instance.GetMailNumResult != null)
            Instance.GetMailNumResult(mailNums);
    }
    public static void DoGetAttachmentResult()
    {
        if (Instance.GetAttachmentResult != null)
            Instance.GetAttachmentResult();
    }
    public static void DoSendPlayerMailResult()
    {
        if (Instance.SendPlayerMailResult != null)
            Instance.SendPlayerMailResult();
    }
    public static void DoSendGmMailResult()
    {
        if (Instance.SendGmMailResult != null)
            Instance.SendGmMailResult();
    }
    public static void DoDeleteMailResult()
    {
        if (Instance.DeleteMailResult != null)
            Instance.DeleteMailResult();
    }
    public static void DoGetCountryMemberResult(CountryMember countryMember)
    {
        if (Instance.GetCountryMemberResult != null)
            Instance.GetCountryMemberResult(countryMember);
    }
    /// <summary>
    /// country is forwarded unchanged to each subscriber.
    /// </summary>
    public static void DoGetCountryResult(Country country)
    {
        if (Instance.GetCountryResult != null)
            Instance.GetCountryResult(country);
    }
    #endregion
}
