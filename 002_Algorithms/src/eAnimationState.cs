/// <summary>
/// Animation states in one numbered list: Unknown is 0 and every member after Opening = 1 takes the
/// next value, so Death is 2 and Idle_1 is 3. Inserting a member anywhere shifts the value of every
/// member after it.
/// </summary>
public enum eAnimationState
{
	Unknown,

	Opening = 1,
	Death,
	Idle_1,
	Idle_2,
	Running,
	Stop,
	TurnLeft,
	TurnRight,
	Rolling,
	Giddy,
	Victory,
	
	Attack_1,
	Attack_2,
	Attack_3,
	Attack_4,
	Attack_5,
	Attack_6,
	
	Skill_1,
	Skill_2,
	Skill_3,
	Skill_4,
	Skill_5,
	Skill_6,
	Skill_7,
	
	InjuredDown,
	InjuredDownPose,
	InjuredUp,
	InjuredFlying,
	InjuredFlyingColliding,
	InjuredFlyingDown,
	InjuredFlyingSafe,
	InjuredLeftHand,
	InjuredRightHand,
	InjuredHead,
	InjuredBack,
	InjuredLeftFoot,
	InjuredRightFoot,
	
	Standby_1,
	Standby_2,
	
	/// <summary>
	/// Skill numbering breaks here: Skill_7 is 24 but Skill_8 is 40, so adding an offset to Skill_1
	/// reaches only Skill_1 to Skill_7.
	/// </summary>
	Skill_8,
	Skill_9,
	Skill_10,
	Skill_11,
	Skill_12,
	Skill_13,
	Skill_14,
	Skill_15,
	
	Back,
	Intimidate,
	
	Walk,
	Brake,
	Idle_3,

	Injured_1,
	Injured_2,
	Injured_3,
	Injured_4,
	Injured_5,
	Injured_6,
	
	Gasp,	// 卡慕 喘气
	Fail,	// 卡慕 失败

	// 坐骑晕状态动作
	InjuredFlyingSafePose, // 坐骑安全态定形
	InjuredFlyingSafePoseUp, // 坐骑安全态定形起身

	// 不倒翁动作
	InjuredDown_1,
	InjuredDown_2,
	InjuredDown_3,
	InjuredDown_4,
	InjuredDown_5,
	InjuredDown_6,
	InjuredDown_7,
	InjuredDown_8,
	InjuredDown_9,
	InjuredDown_10,
	
	// 受击动作特效
	Injured_7,
	Injured_8,
	Injured_9,
	Injured_10,

	// 主角
	LvUp,	// 升级

	// 怪物部位毁坏(00 站立时, 10 僵直时)
	model_head_00_destroy,
	model_head_10_destroy,
	model_neck_00_destroy,
	model_neck_10_destroy,
	model_body_00_destroy,
	model_body_10_destroy,
	model_foreLeftPaw_00_destroy,
	model_foreLeftPaw_10_destroy,
	model_foreRightPaw_00_destroy,
	model_foreRightPaw_10_destroy,
	model_hindLeftPaw_00_destroy,
	model_hindLeftPaw_10_destroy,
	model_hindRightPaw_00_destroy,
	model_hindRightPaw_10_destroy,
	model_wing_00_destroy,
	model_wing_10_destroy,
	model_tail_0_00_destroy,
	model_tail_1_00_destroy,
	model_tail_1_10_destroy,
	model_tail_2_10_destroy,
}
