/// <summary>
/// Names every piece of game text with an integer value, running 0 through 707 with no gaps and no
/// repeats. The first 37 members take implicit values 0 to 36 by position, and from Detailed onward
/// every member carries an explicit number one above the one before. Regions group members by
/// screen or feature but do not affect values, and several region titles (Guild, Mail, Friend,
/// Shop, MessageBox, Achievements, GameSetting, Team) occur twice. Code that casts a member to int
/// sees these numbers, while ToString and Enum.Parse depend only on the member names.
/// </summary>
public enum eGameText
{
    #region Common数据表
    #region 关卡说明
    /// <summary>
    /// Implicit numbering starts at 0 here, and each Title comes before its Info, so for n up to 8
    /// mission n's title is 2(n-1): MissionInfo_8_Title is 14 and MissionInfo_8_Info is 15.
    /// </summary>
    MissionInfo_1_Title,//1.1关卡名称 
    MissionInfo_1_Info,//1.1关卡描述 
    MissionInfo_2_Title,//1.2关卡名称 
    MissionInfo_2_Info,//1.2关卡描述 
    MissionInfo_3_Title,//1.3关卡名称 
    MissionInfo_3_Info,//1.3关卡描述 
    MissionInfo_4_Title,//1.4关卡名称 
    MissionInfo_4_Info,//1.4关卡描述 
    MissionInfo_5_Title,//1.5关卡名称 
    MissionInfo_5_Info,//1.5关卡描述 
    MissionInfo_6_Title,//1.6关卡名称 
    MissionInfo_6_Info,//1.6关卡描述 
    MissionInfo_7_Title,//1.7关卡名称 
    MissionInfo_7_Info,//1.7关卡描述 
    MissionInfo_8_Title,//1.8关卡名称 
    MissionInfo_8_Info,//1.8关卡描述 
    /// <summary>
    /// Mission 9 has a title but no Info member, so the pattern is off by one from here:
    /// MissionInfo_9_Title is 16, MissionInfo_10_Title is 17 and MissionInfo_10_Info is 18.
    /// </summary>
    MissionInfo_9_Title,//1.9关卡名称 
    MissionInfo_10_Title,//1.10关卡名称 
    MissionInfo_10_Info,//1.10关卡描述 
    #endregion

    #region 功能开放暂未开放说明
    /// <summary>
    /// These are still implicit: ComingSoon_Title is 19, ComingSoon_Info 20 and
    /// Login_ComingSoon_Title 21.
    /// </summary>
    ComingSoon_Title,//coming soon 
    ComingSoon_Info,//期待新功能的到来 
    Login_ComingSoon_Title,//敬请期待 
    #endregion

    #region 加载界面
    /// <summary>
    /// Loading_Info_1 to Loading_Info_7 take 22 to 28, so tip k is 21 + k; adding an eighth tip
    /// here would push every later implicit member up by one.
    /// </summary>
    Loading_Info_1,//CD KEY可以在礼品派送网站直接输入获取，请将CD KEY妥善保管。 
    Loading_Info_2,//左下角为返回城镇按钮，返回城镇后将会恢复英雄血量。
    Loading_Info_3,//训练英雄点击城内训练英雄的图标即可添加自动训练。
    Loading_Info_4,//在游戏中不要轻易相信特殊网址链接，这些有可能会泄露你的重要帐号资料。
    Loading_Info_5,//未经制作公司授权，私自架设发布游戏服务器将会被依法追究责任。
    Loading_Info_6,//所有玩家都可以使用教廷的NPC进行副本、神灵相关的操作。
    Loading_Info_7,//军团会自动发放工资到每个成员的银行帐户里。
    #endregion

    #region 兑换码&礼品卡 & EMail
    CDK_Use_Note,//使用说明 
    CDK_Get_Note,//获取渠道 
    Mail_Format_Note,//输入备注
    Mail_Format_Warning,//输入须知
    #endregion

    #region Fight操作说明
    /// <summary>
    /// Heading_Quest through Heading_HeroUpgrade are the last implicit members, 33 to 36. The
    /// number of members above Detailed must stay at 37. If one more were inserted,
    /// Heading_HeroUpgrade would also become 37, and C# accepts such duplicate values without
    /// error, so two names would share one number.
    /// </summary>
    Heading_Quest,
    Heading_HeroPlus,
    Heading_Treasure,
    Heading_HeroUpgrade,
    /// <summary>
    /// This is the first explicit value, and it equals the count of implicit members above, which
    /// keeps the sequence unbroken from 36 to 37.
    /// </summary>
    Detailed = 37,
    Start = 38,
    OfficialWebsite = 39,
    ContactUs = 40,
    Trailer = 41,
    Option = 42,
    Exit = 43,
    Clean = 44,
    GameAnnouncement = 45,
    RedemptionCode = 46,
    OptionTitle = 47,
    OptionInfo = 48,
    HighQuality = 49,
    LowQuality = 50,
    TheWeatherEffectsON = 51,
    TheWeatherEffectsOFF = 52,
    ThreeDHighQuality = 53,
    ThreeDLowQuality = 54,
    ContactUsTitle = 55,
    ContactUsInfo = 56,
    Help_Options = 57,
    Help_Missions = 58,
    Help_FinishedDClass = 59,
    Help_CheckChange = 60,
    Help_Start = 61,
    Help_Camera = 62,
    Help_Quit = 63,
    Help_RoleMove = 64,
    Help_Move = 65,
    Help_DieInfo = 66,
    Help_DizzinessInfo = 67,
    Help_AttackBTN = 68,
    Help_Attack = 69,
    Help_Roll = 70,
    Help_Skill = 71,
    Help_Select_Level = 72,
    Help_Start_Level = 73,
    /// <summary>
    /// Help_XAttack to Help_BAttack (74 to 77) and Help_ARoll (78) form one run; Help_Raid sits
    /// apart at 494 in the MessageBox region.
    /// </summary>
    Help_XAttack = 74,
    Help_RBAttack = 75,
    Help_YAttack = 76,
    Help_BAttack = 77,
    Help_ARoll = 78,
    #endregion

    #region 城镇 - 酒馆
    NewHeroSupport = 79,
    Unopened = 80,
    #endregion

    #region MessageBox

    /// <summary>
    /// GameAnnouncementTitle (81) is a separate member from GameAnnouncement (45); the two are not
    /// adjacent.
    /// </summary>
    GameAnnouncementTitle = 81,
    NoNP = 82,
    Continued = 83,
    BattleTime = 84,
    HighestInjury = 85,
    PartsOfDestruction = 86,
    SceneDamage = 87,
    
    #endregion

    #region Hero相关

    ClassHero = 88,
    Combat = 89,
    Attack = 90,
    Power = 91,
    Intellect = 92,
    Agility = 93,
    Endurance = 94,
    PerLv = 95,
    Point = 96,
    #endregion
    
    #region Item相关

    PreDestroy = 97,
    AutoFilter = 98,
    Destroy = 99,
    Destroyed = 100,
    All = 101,
    Class = 102,
    DestroyTheFollowingItems = 103,
    ItemsWereSelected = 104,
    Equipping = 105,
    Plus = 106,
    Plus_AllInOne = 107,
    BatchPlus = 108,
    Lv = 109,
    Defense = 110,
    Equipped = 111,
    Essence = 112,
    Fight = 113,
    Buy = 114,
    Go = 115,
    MosaicTimes = 116,
    SuccessfulRate = 117,
    Mosaic = 118,
    Captain = 119,
    Equippe_AllInOne = 120,
    Advanced = 121,
    Hero = 122,
    Select = 123,
    Equippe = 124,
    Gem = 125,

    #endregion
    
    #region Building
    
    Life = 126,
    Price = 127,
    Recruit = 128,
    Job = 129,
    Prestige = 130,
    Growing = 131,
    Hard = 132,
    Crit = 133,
    Special = 134,
    Refresh = 135,
    NextTimeRefresh = 136,
    Quest = 137,
    Continue = 138,
    Inquiry = 139,
    Control = 140,
    Switch = 141,
    Exercise = 142,
    Godhead = 143,
    Skill = 144,
    Remove = 145,
    Upgrade = 146,
    NextLv = 147,
    Second = 148,
    BaseHurt = 149,
    ExtraHurt = 150,
    CD = 151,
    EnduranceConsume = 152,
    SkillPoint = 153,
    Reset = 154,
    ChangeGodhead = 155,
    Prayer = 156,
    Need = 157,
    Giveup = 158,
    Keep = 159,
    Remain = 160,
    SelectEquipment = 161,
    UpgradingWay = 162,
    Tenacity = 163,
    
    #endregion
    
    #region GameSetting
    
    /// <summary>
    /// These share names with members of the separate eSetting enum but not their numbers: Setting
    /// is 164 here and 1 there, because each enum numbers its own members.
    /// </summary>
    Setting = 164,
    Bulletin = 165,
    CustomerService = 166,
    Account = 167,
    
    #endregion

    #region Guild
    
    /// <summary>
    /// This Guild region continues in a second region of the same title at Switching (222); the
    /// region title does not affect numbering.
    /// </summary>
    GuildLv = 168,
    HeroAmount = 169,
    Coin = 170,
    BindingCoin = 171,
    BuildingLv = 172,
    Send = 173,
    Build = 174,
    FightTeam = 175,
    Limit = 176,
    Unknown = 177,
    Construct = 178,
    Bargain = 179,
    
    #endregion
    
    #region HeroFixRecruit

    NewFeatures = 180,
    
    #endregion
    
    #region HeroGrow

    HeroLvMax = 181,
    Strength = 182,
    Dismantle = 183,
    Favorability = 184,

    #endregion
    
    #region HeroList

    Total = 185,
    HeroList = 186,
    ToAdvanced = 187,
    Arrange = 188,

    #endregion
    
    #region HeroQuest

    Sell = 189,
    PersonalAchievements = 190,
    AddDestroy = 191,
    Learning = 192,
    TaskTarget = 193,
    MissionCondition = 194,
    MissionCost = 195,
    RemainTime = 196,
    EditTeam = 197,
    RemoveDestroy = 198,

    #endregion
    
    #region HeroUpgrade

    Demand = 199,
    CanConstructed = 200,
    BuildingPoint = 201,
    DemandBuildingPoint = 202,
    Receive = 203,
    Prepaid = 204,

    #endregion
    
    #region Mail

    HoldToTalk = 205,
    
    #endregion

    #region Friend

    Group = 206,
    Shielding = 207,
    Friends = 208,
    Delete = 209,

    #endregion

    #region 摆摊

    ShowDealMyself = 210,
    Amount = 211,
    UnitPrice = 212,
    TotalPrice = 213,
    CurrentlyAmount = 214,
    Insert = 215,

    #endregion

    #region GuildBuilding

    BuildingOverview = 216,

    #endregion

    #region Shop

    /// <summary>
    /// Shop text is split in two: Server to Sold at 217 to 220, and AddPlus to CancelSearch at 359
    /// to 365.
    /// </summary>
    Server = 217,
    Recommend = 218,
    Library = 219,
    Sold = 220,

    #endregion

    #region teamInvite

    Around = 221,

    #endregion

    #region Guild

    Switching = 222,

    #endregion

    #region HeroSwitch

    Battle = 223,

    #endregion

    #region 约会

    Dating = 224,

    #endregion
    
    #region  玩家信息

    Player = 225,

    #endregion

    #region 铺位

    Booth = 226,

    #endregion

    #region Composite

    Composite = 227,

    #endregion

    #region Select

    Define = 228,

    #endregion
    
    #region 卖东西

    OffShelf = 229,
    DefineToSale = 230,
    Income = 231,
    Sum = 232,
    SalesRecord = 233,
    MyShop = 234,
    StopToSale = 235,
    ShopType = 236,
    StartToSale = 237,
    Sales = 238,
    Revenue = 239,

    #endregion
    
    #region Team

    WaitingToJoin = 240,
    Invite = 241,
    Inviting = 242,
    Search = 243,
    
    #endregion
    
    #region 市场 购买

    Order = 244,
    Sale = 245,
    AddOrders = 246,
    MyOrder = 247,
    OrderList = 248,
    SelectedItems = 249,
    YouHaveNotOrderedAnyItems = 250,
    AddGoods = 251,
    OrderAmount = 252,
    Fee = 253,
    ItemName = 254,
    JobType = 255,
    CombatValueRange = 256,
    TotalPriceRange = 257,
    PlusLevelRange = 258,
    GemMosaic = 259,
    /// <summary>
    /// Null is an ordinary member with value 260, not an absent value; default(eGameText) is
    /// MissionInfo_1_Title (0).
    /// </summary>
    Null = 260,
    Wisdom = 261,
    Dodge = 262,
    RemovedItem = 263,
    StallType = 264,
    AreaReset = 265,
    SilverCoin = 266,
    Guild = 267,
    Apply = 268,
    TeamMember = 269,
    SendPrivateMessage = 270,
    ServerNow = 271,
    /// <summary>
    /// InviteAdd to SwitchCaptain (272 to 279) share names with Team_Msg_Btn_InviteAdd to
    /// Team_Msg_Btn_SwitchCaptain (589 to 596). They are distinct members whose values differ by
    /// 317.
    /// </summary>
    InviteAdd = 272,
    AddFriend = 273,
    BattleInvite = 274,
    ViewBattle = 275,
    HeroDetail = 276,
    LeaveTeam = 277,
    KickTeam = 278,
    SwitchCaptain = 279,
    Contribution = 280,
    GuildExp = 281,
    HeroExp = 282,
    Orders = 283,
    
    #endregion
    
    #region  战绩

    PageNumber = 284,
    QQName = 285,

    #endregion
    
    #region TeamQuest

    Hurt = 286,
    ReSearch = 287,
    GoodAttack = 288,
    GoodSkill = 289,
    JobDescription = 290,

    #endregion

    #region TeamAchievements

    RankNumber = 291,
    
    #endregion
    
    #region Arena

    ArenaSignUpTime = 292,
    ArenaOpenTime = 293,
    RankReward = 294,
    MyNowRank = 295,
    MyBestRank = 296,
    CanGetReward = 297,
    EveryWeekCanGetReward = 298,
    ScoresRank = 299,
    MyRankScores = 300,
    Rank = 301,
    ArenaScores = 302,
    PlayerInfo = 303,
    ArenaRank = 304,
    ArenaBossMatch = 305,
    ArenaPlayerMatch = 306,
    TodayLastChallengeCount = 307,
    HonoursPoint = 308,
    WeekRank = 309,
    UWillUseGiantBoss = 310,
    Free = 311,
    StartMatch = 312,
    LastSecond = 313,
    
    #endregion
    
    #region Friend

    /// <summary>
    /// This is the second Friend region; the first holds Group to Delete at 206 to 209.
    /// </summary>
    AcceptOtherPlayerChallenge = 314,
    MyFriend = 315,
    MyRecentFirend = 316,
    MyBlock = 317,
    SearchPlayer = 318,
    Online = 319,
    LastTimeLogIn = 320,
    SearchResult = 321,
    /// <summary>
    /// Day, Hour and Minute are consecutive, 322 to 324; Time_Hour at 687 is a different member.
    /// </summary>
    Day = 322,
    Hour = 323,
    Minute = 324,
    
    #endregion
    
    #region Mail

    /// <summary>
    /// This is the second Mail region, 325 to 341; the first has only HoldToTalk at 205.
    /// </summary>
    SystemMail = 325,
    RewardMail = 326,
    PlayerMail = 327,
    WriteMail = 328,
    ReportMail = 329,
    ReplyMail = 330,
    MailContent = 331,
    FromWhenSendMail = 332,
    System = 333,
    TakeRewardMail = 334,
    Accessories = 335,
    Recipients = 336,
    FriendList = 337,
    MailTitle = 338,
    SendMail = 339,
    Supply = 340,
    MailHasBeenSent = 341,

    #endregion
    
    #region Achievements

    RemainBlood = 342,

    #endregion
    
    #region Nation

    IntoTown = 343,
    IntoCountry = 344,
    ApplyCitizenship = 345,
    ImportantNotice = 346,
    ContributionPoints = 347,
    ThisWeek = 348,
    LastWeek = 349,
    Cumulative = 350,
    CurrentDevelopment = 351,
    AfterDeleting = 352,
    AllRecipients = 353,
    ReceiveGift = 354,
    RefreshTime = 355,
    ResettingTimeAfter = 356,
    Restoration = 357,
    MyCitizenship = 358,
    
    #endregion

    #region Shop

    AddPlus = 359,
    RemovePlus = 360,
    ConfirmToSell = 361,
    ConfirmToOrder = 362,
    Stock = 363,
    AddItemGoods = 364,
    CancelSearch = 365,

    #endregion
    
    #region TeamSelect

    Summon = 366,
    
    #endregion

    #region 通用数据、UI提示

    NullGems = 367,
    HadRead = 368,
    RecommendServer = 369,
    RangeServer = 370,
    VIPMaxSellPrice = 371,
    Replace = 372,
    Arena = 373,
    Honour = 374,
    ExitMatch = 375,
    PersonalHighestScore = 376,
    CurrentlyScore = 377,
    BuySuccess = 378,
    RefreshSuccess = 379,
    InputNameOrID = 380,
    Appraisal = 381,
    #endregion

    #region GameSetting
    /// <summary>
    /// GameSetting text is split in two: Setting to Account at 164 to 167, and GMOnLine to
    /// YourContact at 382 to 394.
    /// </summary>
    GMOnLine = 382,
    GMPhone = 383,
    GMQQ = 384,
    OfficialWeChat = 385,
    OfficialForum = 386,
    OfficialWWW = 387,
    OfficialWeibo = 388,
    CleanRecord = 389,
    NoAnyQuestion = 390,
    AnyQuestionContactUs = 391,
    Submit = 392,
    QuestionCategory = 393,
    YourContact = 394,
    #endregion

    #region  Prize

    Preview = 395,
    Trophy = 396,
    BecomeVIP = 397,
    TreasureMap = 398,
    SearchOgre = 399,
    MissionRefresh = 400,
    ItemAppraisal = 401,
    Contribute = 402,
    Chest = 403,
    MaybeObtained = 404,
    Interactive = 405,
    #endregion

    #region Achievements

    /// <summary>
    /// This is the second Achievements region; RemainBlood at 342 is in the first.
    /// </summary>
    MissionExecutionSpeed = 406,
    MissionCompleteTime = 407,
    Soul = 408,
    
    #endregion

    #region checkIn

    Recall = 409,
    Outset = 410,
    GoOfficialWebsite = 411,
    Copy = 412,
    EnemyTotalDamage = 413,
    PlayerTotalDamage = 414,

    #endregion
    
    #region MissionTeam

    RecruitTeam = 415,
    MissionTeamInfo = 416,
    CurrentLevel = 417,
    WeaponLimitation = 418,
    Attribute = 419,
    Consume = 420,
    CreateTeam = 421,
    Join = 422,
    Mission_Class = 423,
    Use = 424,
    Exchange = 425,
    ContributeItem = 426,
    TaskSearch = 427,
    SkillPointNotEnough = 428,
    Back = 429,
    /// <summary>
    /// Town_Box_Ask_1 to Town_Box_Ask_3 are 430 to 432, so ask k is 429 + k.
    /// </summary>
    Town_Box_Ask_1 = 430,
    Town_Box_Ask_2 = 431,
    Town_Box_Ask_3 = 432,

    #endregion

    #region MessageBox

    /// <summary>
    /// Msg_Btn_Confirm to Msg_Btn_OK (433 to 437) open this block. The Msg_ members then run
    /// without a break to 493, and Msg_TeamTip at 486 sits among them without the C_ prefix.
    /// </summary>
    Msg_Btn_Confirm = 433,
    Msg_Btn_Cancel = 434,
    Msg_Btn_Yes = 435,
    Msg_Btn_No = 436,
    Msg_Btn_OK = 437,
    Msg_C_Account_Null = 438,
    Msg_C_GuildName_Null = 439,
    Msg_C_CleanSave = 440,
    Msg_C_GetHero_Condition = 441,
    Msg_C_Ask_Quit_Game = 442,
    Msg_C_Ask_Quit = 443,
    Msg_C_ViplevelMustBe = 444,
    Msg_C_VipHang5Sale = 445,
    Msg_C_AccmulateGoodsWill = 446,
    Msg_C_RefreshShopItem = 447,
    Msg_C_AvailableStockInadequate = 448,
    Msg_C_Go_Comment = 449,
    Msg_C_CheckDeleteFriend = 450,
    Msg_C_ArenaIsCloseTip = 451,
    Msg_C_UNotSelectRecipient = 452,
    Msg_C_CanNotUseWriteMail = 453,
    Msg_C_ScrollsNotToAppraisal = 454,
    Msg_C_SendAddFriendMsg = 455,
    Msg_C_SendInviteTeamMsg = 456,
    Msg_C_SendPVPMsg = 457,
    Msg_C_Contribute = 458,
    Msg_C_UHaveThisHero = 459,
    Msg_C_SellItem = 460,
    Msg_C_NoMoneyToExercise = 461,
    Msg_C_ExerciseMax = 462,
    Msg_C_ResetSkillTip = 463,
    Msg_C_NotToExercise = 464,
    Msg_C_SpendMoneyRefreshSoul = 465,
    Msg_C_SometingNotEnought = 466,
    Msg_C_HeroIsMaxGrade = 467,
    Msg_C_HeroLevelNotToPray = 468,
    Msg_C_Notice_None = 469,
    Msg_C_CDK_Input = 470,
    Msg_C_CDK_Success = 471,
    Msg_C_CDK_Fail = 472,
    Msg_C_Error_CDK_Repeat = 473,
    Msg_C_Error_CDK_Out = 474,
    Msg_C_Error_Mail_UID = 475,
    Msg_C_Error_Param = 476,
    Msg_C_Error_Param_Invalid = 477,
    Msg_C_Error_Record = 478,
    Msg_C_CDK_InputForGift = 479,
    Msg_C_Network_Connect_Fail = 480,
    Msg_C_GodhoodLevelMax = 481,
    Msg_C_UnmetMissionCondition = 482,
    Msg_C_SelectHeroError = 483,
    Msg_C_NoMoreHero = 484,
    Msg_C_LoadingTooLong = 485,
    Msg_TeamTip = 486,
    Msg_C_TeamAskQuit = 487,
    Msg_C_TeamAskBuild = 488,
    Msg_C_TeamCantJoin_Other = 489,
    Msg_C_TeamCantJoin_Full = 490,
    Msg_C_ChatTeamTip = 491,
    Msg_C_SearchResultNull = 492,
    Msg_C_HeroLevelMax = 493,
    /// <summary>
    /// Help_Raid takes 494 right after the Msg_ run, even though its name matches the Help_ members
    /// at 57 to 78.
    /// </summary>
    Help_Raid = 494,

    #endregion

    #region Item & Hero & Raid 等级
    /// <summary>
    /// Grade values rise in the order D, C, B, A, S, so Item_Grade_D + 2 is Item_Grade_B (497).
    /// Hero_Grade, Raid_Diffi and Raid_Rating repeat that letter order starting at 505, 510 and
    /// 518.
    /// </summary>
    Item_Grade_D = 495,
    Item_Grade_C = 496,
    Item_Grade_B = 497,
    Item_Grade_A = 498,
    Item_Grade_S = 499,
    /// <summary>
    /// Item_Degree_1 to Item_Degree_5 are 500 to 504, so degree d is 499 + d.
    /// </summary>
    Item_Degree_1 = 500,
    Item_Degree_2 = 501,
    Item_Degree_3 = 502,
    Item_Degree_4 = 503,
    Item_Degree_5 = 504,
    Hero_Grade_D = 505,
    Hero_Grade_C = 506,
    Hero_Grade_B = 507,
    Hero_Grade_A = 508,
    Hero_Grade_S = 509,
    Raid_Diffi_D = 510,
    Raid_Diffi_C = 511,
    Raid_Diffi_B = 512,
    Raid_Diffi_A = 513,
    Raid_Diffi_S = 514,
    /// <summary>
    /// Daily, Urgent and Backup carry the difficulty run on to 517 after the five letters.
    /// </summary>
    Raid_Diffi_Daily = 515,
    Raid_Diffi_Urgent = 516,
    Raid_Diffi_Backup = 517,
    Raid_Rating_D = 518,
    Raid_Rating_C = 519,
    Raid_Rating_B = 520,
    Raid_Rating_A = 521,
    Raid_Rating_S = 522,
    /// <summary>
    /// Every value here is explicit, so removing a backup member leaves a gap instead of
    /// renumbering later members, and reusing its slot means renaming it.
    /// </summary>
    Raid_Rating_Backup1 = 523,
    Raid_Rating_Backup2 = 524,
    Raid_Rating_Backup3 = 525,
    #endregion

    #region 服务器状态
    Server_Status_Full = 526,
    Server_Status_Busy = 527,
    Server_Status_Idle = 528,
    Server_Status_Free = 529,
    Server_Status_Maintenance = 530,
    Server_Status_Test = 531,
    Server_Status_Test_Super = 532,
    #endregion

    #region 怪物 & 职业
    Monster_Human = 533,
    Monster_Biology_Normal = 534,
    Monster_Biology_Magic = 535,
    /// <summary>
    /// Job_Soldier to Job_Assassin take 536 to 540, so job j counted from 0 is 536 + j.
    /// </summary>
    Job_Soldier = 536,
    Job_Berserker = 537,
    Job_Ranger = 538,
    Job_Mage = 539,
    Job_Assassin = 540,
    #endregion

    #region 物品类型
    New = 541,
    Weapon = 542,
    Helmet = 543,
    Body = 544,
    Pants = 545,
    Shoes = 546,
    Ornament = 547,
    Material = 548,
    Other = 549,
    /// <summary>
    /// Item_Armor_ (550 to 559) and Item_Weapon_ (560 to 569) are ten-value blocks, each with five
    /// named kinds and five backups. Matching positions are therefore exactly 10 apart, for example
    /// Item_Armor_Helmet 550 and Item_Weapon_OneHand 560.
    /// </summary>
    Item_Armor_Helmet = 550,
    Item_Armor_Clothes = 551,
    Item_Armor_Trousers = 552,
    Item_Armor_Shoes = 553,
    Item_Armor_Ornament = 554,
    Item_Armor_Backup1 = 555,
    Item_Armor_Backup2 = 556,
    Item_Armor_Backup3 = 557,
    Item_Armor_Backup4 = 558,
    Item_Armor_Backup5 = 559,
    Item_Weapon_OneHand = 560,
    Item_Weapon_TwoHand = 561,
    Item_Weapon_Bow = 562,
    Item_Weapon_Shoot = 563,
    Item_Weapon_Magic = 564,
    Item_Weapon_Backup1 = 565,
    Item_Weapon_Backup2 = 566,
    Item_Weapon_Backup3 = 567,
    Item_Weapon_Backup4 = 568,
    Item_Weapon_Backup5 = 569,
    Item_Use = 570,
    Item_SoulStone = 571,
    Item_Chest = 572,
    Item_Backup1 = 573,
    /// <summary>
    /// Item_Picture takes 574, between Item_Backup1 and Item_Backup3; there is no Item_Backup2
    /// member.
    /// </summary>
    Item_Picture = 574,
    Item_Backup3 = 575,
    Item_Backup4 = 576,
    Item_Backup5 = 577,
    #endregion

    #region 开启条件
    /// <summary>
    /// These follow the order of e_type_Condition_Raid after its None, so each member here is 577
    /// plus that enum's value. For example, Point_Rating is 10 there and
    /// Condition_Raid_Point_Rating is 587 here. Reordering either enum breaks this match.
    /// </summary>
    Condition_Raid_Raid_Complete = 578,
    Condition_Raid_Achie_Complete = 579,
    Condition_Raid_Guild_Level = 580,
    Condition_Raid_Hero_Count = 581,
    Condition_Raid_Quality_Hero_Count = 582,
    Condition_Raid_Hero_FightValue = 583,
    Condition_Raid_VIP_Level = 584,
    Condition_Raid_Country_Level = 585,
    Condition_Raid_CountryRank_Level = 586,
    Condition_Raid_Point_Rating = 587,
    Condition_Raid_Reqitem_Amount = 588,
    #endregion

    #region Team
    Team_Msg_Btn_InviteAdd = 589,
    Team_Msg_Btn_AddFriend = 590,
    Team_Msg_Btn_BattleInvite = 591,
    Team_Msg_Btn_ViewBattle = 592,
    Team_Msg_Btn_HeroDetail = 593,
    Team_Msg_Btn_LeaveTeam = 594,
    Team_Msg_Btn_KickTeam = 595,
    Team_Msg_Btn_SwitchCaptain = 596,
    /// <summary>
    /// Team_Msg_Btn_Block (597) has no same-named member among InviteAdd to SwitchCaptain.
    /// </summary>
    Team_Msg_Btn_Block = 597,
    #endregion

    #region 摊位类型
    Stall_Type_Material = 598,
    Stall_Type_Default = 599,
    Stall_Type_Equip = 600,
    #endregion

    #region MainCanvas
    
    /// <summary>
    /// World, Area, Team, Business, PrivateMessage, Country and Army (601 to 607) are 600 plus
    /// e_type_ChatChannel's values for World, Area, Team, Trade, Private, Country and Legion. For
    /// example, Channel_Team is 3 and Team is 603. Chat_System and Chat_GameManager (608, 609)
    /// match no channel.
    /// </summary>
    World = 601,
    Area = 602,
    Team = 603,
    Business = 604,
    PrivateMessage = 605,

    Country = 606,
    Army = 607,
    Chat_System = 608,
    Chat_GameManager = 609,
    Items = 610,
    Mission = 611,
    
    #endregion

    #region 跳转 & 任务
    Jump_Title_Arena = 612,
    Jump_Title_Country = 613,
    Jump_Title_Country_War = 614,
    Jump_Title_City = 615,
    Jump_Title_Hunting = 616,
    /// <summary>
    /// Mission_Type_Battle to Mission_Type_Event are 617 to 619, then Mission_Team is 620, and the
    /// three Task_Search_Type levels take 621 to 623 in the order Junior, Middle, High.
    /// </summary>
    Mission_Type_Battle = 617,
    Mission_Type_Hook = 618,
    Mission_Type_Event = 619,
    Mission_Team = 620,
    Task_Search_Type_Junior = 621,
    Task_Search_Type_Middle = 622,
    Task_Search_Type_High = 623,
    Undefined = 624,
    Let_Be_Perctnt = 625,
    Success_Percent = 626,
    Let_Be_Grow = 627,
    Time_Format_Minute = 628,
    Raid_Title = 629,
    #endregion

    #region Battle
    RecommendAttribute = 630,
    HighAttribute = 631,
    RequireFactor = 632,
    #endregion

    #region 通用字符
    /// <summary>
    /// C1 to C43 take 633 to 675, so Cn is 632 + n; for example, C10 is 642.
    /// </summary>
    C1 = 633,
    C2 = 634,
    C3 = 635,
    C4 = 636,
    C5 = 637,
    C6 = 638,
    C7 = 639,
    C8 = 640,
    C9 = 641,
    C10 = 642,
    C11 = 643,
    C12 = 644,
    C13 = 645,
    C14 = 646,
    C15 = 647,
    C16 = 648,
    C17 = 649,
    C18 = 650,
    C19 = 651,
    C20 = 652,
    C21 = 653,
    C22 = 654,
    C23 = 655,
    C24 = 656,
    C25 = 657,
    C26 = 658,
    C27 = 659,
    C28 = 660,
    C29 = 661,
    C30 = 662,
    C31 = 663,
    C32 = 664,
    C33 = 665,
    C34 = 666,
    C35 = 667,
    C36 = 668,
    C37 = 669,
    C38 = 670,
    C39 = 671,
    C40 = 672,
    C41 = 673,
    C42 = 674,
    C43 = 675,
    POSITIVE = 676,
    NEGATIVE = 677,
    MULTIPLE = 678,
    DIVISION = 679,
    CROSS = 680,
    Fraction = 681,
    LEVEL = 682,
    Perctnt = 683,
    ID = 684,
    Max = 685,
    Title_Colon = 686,
    Time_Hour = 687,
    Time_Format_Universal = 688,
    Date_Format_Universal = 689,
    WeChatName = 690,
    WeChatName_GUDE = 691,
    FacebookName = 692,
    FacebookURL = 693,
    OfficialWeb = 694,
    AppStoreURL = 695,
    GooglePlayURL = 696,
    SteamURL = 697,
    RANGE = 698,
    MoneySymbol = 699,
    ChatFormat = 700,
    Time_Format_PM = 701,
    Time_Format_AM = 702,
    DOT = 703,
    SPACE = 704,
    UpgradeArrow = 705,
    NumberSpace = 706,
    /// <summary>
    /// This is the last member and the highest value, 707. A member appended after it without a
    /// number becomes 708, but one added inside an earlier region needs an explicit value that no
    /// other member already uses.
    /// </summary>
    PushAnyKey = 707,
    #endregion
    #endregion
}
