// 完成条件 Condition表的
public enum e_type_Condition_Achi
{
    None,
    Raid_Count,			        //通天塔 本次登录后打开通天塔界面几次
    Raid_Complete,              //通天塔 通关某层
    Monster_Kill,		        //击杀怪物数量
    Intens,                     //强化
    Inlay,                      //镶嵌
    Identify,                   //鉴定
    Quality_Hero_Count,         //品质n英雄数量 n=1D 2C 3B 4A 5S
    backup1,
    backup2,
    backup3,
    backup4,
    Guild_Level,                //军团等级
    Vip_Level,                  //VIP等级
    Country_Level,              //国家等级
    CountryRank_Level,              //国家官阶等级
    Hero_Count,                 //英雄数量
    Arena_Enter_Count,          //斗技场 本次登录后打开斗技场次数  内存传数
    Arena_Win_Count,            //斗技场 斗技场胜利场次
    Learn_Skill_Count,          //神灵技能修炼 本次登录后点击神灵技能修炼的次数
    Godship_Levup_Count,        //神灵晋升 NPC功能调用次数（本次登录后打开神灵晋升界面）
    Training_Count,             //训练英雄 本次登录后打开英雄训练界面
    Building_Levup_Count,       //建筑物升级 QT建筑物升级 本次登录后打开建筑物升级界面
    Has_Army,                   //拥有军队 远征军，本次登陆后点击查看远征军次数
    Recruit_Spirit_Count,       //灵魂招募 本次登录后打开灵魂招募界面
    Recruit_Fix_Count,          //英雄定向招募 本次登录后打开英雄定向招募界面
    Recruit_Random_Count,       //英雄随机招募 本次登录后打开英雄随机招募界面
    Sell_Item_Count,            //销售物品 本次登录战利品出售个数，摆摊出售物品个数（需皆为非寄售出售）之和
    Hero_FightValue,            //已有英雄战力值>=最高战力值
    Arena_Rank,                 //竞技场排名
    Friend_Count,               //好友数量
    Chat_Count,                 //聊天次数统计一次
    Buy_Shop_Item_Count,        //商城购买物品数量
    Success_Stall_Sell,			//成功的摆摊出售
    Success_Publish_Order,		//成功发布求购订单
    Success_Exchange_Buy,		//成功交易市场购买
    Success_Exchange_Sell,		//成功交易市场出售
    Raid_ID_Gain_S,             //对应ID副本S评级数量
    Decom_Count,                //分解物品数量
}
