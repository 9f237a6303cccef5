/*
 * AI state triggers, such as nearby enemies or being hurt, and the target data used when creating
 * a state.
 */
using UnityEngine;

// AI的状态
public enum AIStateType
{
    None            = 0,
    Range_Enemy     = 1,            // 周密敌人
    Range_Leader    = 2,            // 周围阵营领导者
    Hurt            = 3,            // 受伤
    NoCondition     = 4,            // 无条件的
}

// 创建AIState的数据
public struct CreateAIStateData
{
    // 目标
    public GameActor target;
}
