/*
 * A flat sector hit test that ignores height. Points beyond radius miss, and the sector spans from
 * local forward through angle degrees around the up axis, tested against its bisector.
 */
using UnityEngine;

/// <summary>
/// 扇形攻击范围: 圆心(x, y), 半径radius, 从正前方起张开angle度
/// </summary>
public class SectorModelCollider : ModelCollider
{
    public float x;
    public float y;
    public float radius;
    public int angle;

    public override eModelColliderType colliderType
    {
        get { return eModelColliderType.Sector; }
    }

    public override Vector3 offset
    {
        get { return new Vector3(x, 0, y); }
    }

    public override bool IsHit(Vector3 iLocalPoint)
    {
        iLocalPoint.y = 0;
        if (iLocalPoint.magnitude > radius)
        {
            return false;
        }
        if (iLocalPoint == Vector3.zero)
        {
            return true;
        }
        // Example: angle 90 puts the bisector at 45°. A point at 80° is 35° off and hits; a point
        // at -10° is 55° off and misses.
        Vector3 _Middle = Quaternion.AngleAxis(angle * 0.5f, Vector3.up) * Vector3.forward;
        return Vector3.Angle(_Middle, iLocalPoint) <= angle * 0.5f;
    }
}
