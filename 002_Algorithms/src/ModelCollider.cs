using UnityEngine;

/// <summary>
/// 攻击范围(平面上), 以角色为原点, 角色正前方为+y(Unity的+z), 单位为Unity单位
/// </summary>
public abstract class ModelCollider
{
    public int index;
    /// <summary>
    /// 范围绕角色转动的角度
    /// </summary>
    public int startAngle;

    public abstract eModelColliderType colliderType { get; }

    /// <summary>
    /// 范围中心相对角色的位置
    /// </summary>
    public abstract Vector3 offset { get; }

    /// <summary>
    /// 判断点是否在范围内, iLocalPoint为范围坐标系(已按startAngle转动, 原点在offset)中的点
    /// </summary>
    public abstract bool IsHit(Vector3 iLocalPoint);
}
