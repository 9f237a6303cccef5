using UnityEngine;

//------------------------------------------------------------------------
public enum e_type_buff
{
	buffType_none,            //无      无
	buffType_immune,          //免疫    免疫任何buff
	buffType_paralysis,       //麻痹    不能移动、使用技能和普通攻击 但是能使用物品
	buffType_frozen,          //冰冻    不能移动、使用技能和普通攻击 但是能使用物品
	buffType_burning,         //烧伤    持续掉血，死亡不减少
	buffType_poison,          //中毒    有几率50%让目标眩晕，并持续的生命值损失（属性预留）
	buffType_stiff,           //僵直    不能使用技能和普通攻击 口 具有僵直等级（去直接硬直 悬空硬直 浮空硬直）
	buffType_body,            //霸体    免疫僵直效果（属性预留）
	buffType_invin,           //无敌    免疫任何伤害（属性预留）

	buffType_add_atk,         //攻击增加  所有物理攻击增加或者减少
	buffType_add_def,         //防御增加  所有物理防御增加或者减少
	buffType_add_critical_per,//暴击增加  暴击增加或者减少
	buffType_add_toughness,   //硬直增加  硬直增加或者减少
	//当buff列表有添加时 修改HeroData里的map数组长度
}
//------------------------------------------------------------------------

public enum e_type_itemDegree
{
	Degree_1,
	Degree_2,
	Degree_3,
	Degree_4,
	Degree_5,
}
public enum e_type_itemGrade
{
	NULL = -1,
	Grade_D,
	Grade_C,
	Grade_B,
	Grade_A,
	Grade_S,
}

public enum e_type_heroGrade
{
	Grade_D,
	Grade_C,
	Grade_B,
	Grade_A,
	Grade_S,
}

public enum e_type_job
{
	None = -1,
	Job_Soldier,
	Job_Berserker,
	Job_Ranger,
	Job_Mage,
	Job_Assassin,
}

//伤害类型
public enum e_type_skill
{
	Passive,		//被动
	Physics,		//物理
	remote,			//远程
	assist,			//辅助
}


public enum e_type_skillTarget
{
	SELF,	//自己
	TARGET, //目标
	POS,	//地点
}

public enum e_type_skill_usePos
{
	pos_none,
	pos_roll,
	pos_attack,
	pos_skill1,
	pos_skill2,
	pos_skill3,
}

public enum e_type_SkillEmitterType
{
	Target,
	Us,
	All,
	Self,
}
public enum e_type_stiff
{
	None = 1,
	Safe,
	FlyDown,
}

//我方是玩家自己的队伍、是NPC队伍、还是敌方的队伍
public enum e_type_battle_team
{
	none,
	player,//己方玩家
	enemy,	//敌方
	backup //自己方的[帮手]
}

public enum e_type_money
{
	moneyType_none,	//无
	moneyType_money1,	//金币
	moneyType_money2,	//银币
	moneyType_money3,	//军功
	moneyType_elite,    //精英点
}

public enum e_type_compositen_needType
{
	compositen_need_item,
	compositen_need_money1,	//金币
	compositen_need_money2,	//银币
	compositen_need_money3,	//军功
	compositen_need_elite,  //精英点
	compositen_need_backup,
}

public enum e_type_scene
{
	Guild,
	City,
	Battle,
}

public enum e_type_fight_hero_pos
{
	pos_1 = 1,
	pos_2 = 2,
	pos_3 = 3,
	none = 4,
}

public enum e_type_RaidType
{
	normal,
	liveTime,
	protectNpc,
	backup1,
}

public enum e_type_RaidDifficulty
{
	Diffi_D,
	Diffi_C,
	Diffi_B,
	Diffi_A,
	Diffi_S,
	Diffi_Daily,
	Diffi_Urgent,
	Diffi_Backup,
}
public enum e_type_RaidRating
{
	Rating_D,
	Rating_C,
	Rating_B,
	Rating_A,
	Rating_S,
	Rating_backup1,
	Rating_backup2,
	Rating_backup3,
}
public enum e_type_mapBroken
{
	Class_A,
	Class_B,
}

public enum e_type_mapNpcSetting
{
	HIDE = 1,
}

public enum e_type_mapEventTriggerType
{
	RANGE,
	TIME,
	DAMAGE,
	MAX
}

public enum e_type_mapEventSetting
{
	Fight_start_now = 1,
	Win_now = 2
}

//------------------
//下列的必须跟程序的数据一致
//------------------

public enum e_type_sex
{
    SEX_MALE,		//男
    SEX_FEMALE,		//女
};

public enum e_type_item_sort
{
	NULL = -1,
	sort_new,           // 全部      new
	sort_material,      // 材料      material
	sort_weapon,        // 武器      weapon
	sort_helmet,        // 头盔      helmet
	sort_clothes,       // 上衣      clothes
	sort_trousers,      // 裤子      trousers
	sort_shoes,         // 鞋子      shoes
	sort_ornament,      // 饰品      ornament  主要是戒指(指环) 护身符 勋章
	sort_other,         // 其他      other
	sort_max,
};
public enum e_type_item
{
	//----------装备
	//---防具
	ARMOR_helmet,					//头盔
	ARMOR_clothes,					//上衣
	ARMOR_trousers,					//裤子
	ARMOR_shoes,					//鞋子
	ARMOR_ornament,				    //饰品
	ARMOR_backup1,
	ARMOR_backup2,
	ARMOR_backup3,
	ARMOR_backup4,
	ARMOR_backup5,
	//---武器
	WEAPON_oneHand,				    //单手
	WEAPON_twoHand,					//双手
	WEAPON_bow,						//弓
	WEAPON_shoot,					//弩
	WEAPON_magic,					//魔杖

	WEAPON_backup1,
	WEAPON_backup2,
	WEAPON_backup3,
	WEAPON_backup4,
	WEAPON_backup5,

	//---------道具
	ITEM_use,						//消耗品
	ITEM_material,					//材料
	ITEM_soulStone,					//契约书
	ITEM_essence,					//精元
	ITEM_gem,						//宝石
	ITEM_Chest,						//宝箱
	ITEM_backup1,
	ITEM_Picture,					//无用 背包中
	ITEM_backup3,
	ITEM_backup4,
	ITEM_backup5,

};
//物品位置
public enum e_type_item_pos
{
	ITEM_POS_NONE = 0,	// 无
	ITEM_POS_TYPE_PACK,	// 背包
	ITEM_POS_TYPE_ROLE,	// 英雄身上
};

public enum e_type_Stall
{
	Stall_type_material,
	Stall_type_default,
	Stall_type_equip,
	Max,
}

public enum e_type_TeamMsgBtn
{
	NULL = -1,
	InviteAdd = 0,   //发送组队邀请
	AddFriend,		//添加好友
	BattleInvite,	//邀请切磋
	ViewBattle,		//查看切磋
	HeroDetail,		//查看详细
	LeaveTeam,		//离开队伍
	KickTeam,		//踢出队伍
	SwitchCaptain,	//转移首领
	Block,			//屏蔽玩家
	MAX,
};


public enum e_type_serverStatus
{
	server_status_none,
	server_status_full,             //爆满
	server_status_busy,				//繁忙
	server_status_idle,				//空闲
	server_status_free,				//清爽
	server_status_maintenance = 11, //维护
	server_status_test = 12,		//体验服务器
	server_status_test_super = 13,	//测试服务器
}


public enum e_type_MAIL_STATUS
{
	MAIL_STATUS_NEW,
	MAIL_STATUS_READ,
	MAIL_STATUS_DELETE,
};

//国家语言类型
public enum e_type_language
{
	ZH_Hans,
	ZH_Hant,
	English,
	Japanese,
	Korean,
	Vietnamese,
	Thai,
	Indonesian,
	German,
	French,
	Russian,
	Portuguese,
	Spanish,
	Italian,
	Polish,
	Turkish
}

public enum e_type_monster
{
	None,
	Human,
	Biology_normal,			//生物普通
	Biology_magic,
}

public enum e_type_emitter_target
{
	None,          //无
	Min_Distance,  //最近
	Max_Distance,  //最远
	Min_HP,        //最少hp
	Max_HP,        //最多hp
    Random,        //随机选择
}

public enum e_type_country_rank
{
	TITLE_KING = 1,				// 国王
	TITLE_MINISTER	= 2,		// 丞相
	TITLE_NOBILITY	= 3,		// 贵族
	TITLE_HIGHER_OFFICER =4,	// 高级官员
	TITLE_OFFICER = 5,			// 普通官员
	TITLE_CITIZEN = 6,			// 平民
}

public enum e_type_QualitySetting
{
	LOW,//低
	HIGHT,//高
}

namespace Gamepad
{
	public enum GamepadKeyCode
	{
		None,
		ButtonA,
		ButtonB,
		ButtonX,
		ButtonY,
		LeftShoulder,
		RightShoulder,
		LeftTrigger,
		RightTrigger,
		ButtonBack,
		ButtonStart,
		ButtonLeftThumb,
		ButtonRightThumb,
		DpadLeft,
		DpadRight,
		DpadUp,
		DpadDown,
		LeftThumbStick,
		RightThumbStick,
	};

	public enum GamepadRocker
	{
		Horizontal = 0,
		Vertical   = 1,
	};
}
