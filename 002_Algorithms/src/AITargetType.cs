/*
 * How AI picks a target: the attacker, its own leader, or an enemy chosen at random, as leader, or
 * by lowest or highest HP.
 */
using UnityEngine;

public enum AITargetType
{
    None            = 0,
    Attacker        = 1,                 // 攻击者
    Self_Leader     = 2,                 // 自己的领导者
    Enemy_Random    = 3,                 // 周密敌人
    Enemy_Leader    = 4,                 // 周期敌方领导
    Enemy_MinHP     = 5,                 // 周密敌人血量最少
    Enemy_MaxHP     = 6,                 // 周密敌人血量最多
}
