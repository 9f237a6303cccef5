using UnityEngine;

/// <summary>
/// 模型碰撞类型
/// </summary>
public enum eModelColliderType
{
    Box = 1,
    Sector = 2   //扇形
}
