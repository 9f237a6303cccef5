/*
 * Enums that drive enemy and boss AI: order kinds, boss target and turn choices, the step
 * sequences of boss, attack and skill AI, start results, per-order phases, rotate modes and order
 * directions.
 */
using System;

// AI命令类型
public enum AIOrderType
{
    None = 0,
    Move,         // 移动
    Roll,          // 翻滚
    Attack,      // 攻击
    Skill,          // 技能
    PlayAni,        // 播动作
    Rotate,           // 转身
    Boss,
}

public enum BossAITarget
{
    Random = 0,       // 随机
    Max_Hatred,    // 仇恨最大者
    Min_hp,        // 血最少者
    Point,         // 固定点
    LastTarget,
}

public enum BossAITurn
{
    None = 0,         // 没有值，使用默认方案
    One,           // 朝着目标转向 （无仇恨目标，朝着最大怪物转向）
    Two,           // 朝着指定坐标转向
    Angle,         // 朝着某角度转向
}

// BOSS的AI步骤
public enum BossAIStep
{
    /// <summary>
    /// Values rise in the listed order, and Over marks the whole AI as finished.
    /// </summary>
    SelectTarget = 0,       // 选择目标
    Move,                   // 移动到目标走动距离POS附近
    Turn,                   // 转向
    Skill,                  // 释放技能
    Wait,                   // 等待
    Over,                   // 完成整个AI
}

public enum AIStartResult
{
    /// <summary>
    /// Error is zero, so a result left at its default reads as Error, never as Success.
    /// </summary>
    Error = 0,          // 发生错误
    Success,            // 开始成功
    NoSatisfy,          // 不满足开始条件
}

// 攻击AI的步骤
public enum AttackAIStep
{
    Turn = 0,  // 转向
    Attack,    // 攻击
    Over,      // 完成整个AI
}

// 技能AI的步骤
public enum SkillAIStep
{
    Turn = 0,  // 转向
    Skill,     // 技能
    Over,      // 完成整个AI
}


// 单个命令的执行阶段
public enum AISingleExeStep
{
    // 开始阶段
    Start = 0,
    // 执行阶段
    Execute,
    // 结束阶段
    Over
}

// 转向方式
public enum RotateType
{
    // 朝向目标，需要指定目标
    Target = 0,
    // 朝向世界，这个终极转向，需要知道世界的坐标
    World,
}

// AI命令的方向
public enum AIOrderDir
{
    Front = 0,         // 朝前
    Back,          // 朝后
    Left,          // 朝左
    Right,          // 朝右
}
