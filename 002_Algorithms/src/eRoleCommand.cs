using UnityEngine;

/// <summary>
/// 角色时间命令枚举
/// </summary>
public enum eRoleCommand
{
    move,
    skill,
    attack
}
