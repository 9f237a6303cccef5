/*
 * Defines a rectangular attack area in local space. IsHit checks the local x against half the
 * width and the local z against half the height. For example, with w 2 and h 4, the point (0.8, 0,
 * 1.9) hits and (1.2, 0, 0) misses.
 */
using UnityEngine;

/// <summary>
/// 矩形攻击范围: 中心(x, y), 宽w(左右), 高h(前后)
/// </summary>
public class BoxModelCollider : ModelCollider
{
    public float x;
    public float y;
    public float w;
    public float h;

    public override eModelColliderType colliderType
    {
        get { return eModelColliderType.Box; }
    }

    public override Vector3 offset
    {
        // The field y becomes the z component, because the area lies on the horizontal x-z plane.
        get { return new Vector3(x, 0, y); }
    }

    public override bool IsHit(Vector3 iLocalPoint)
    {
        // Edges count as hits. The test centres on the local origin and does not subtract x or y.
        return Mathf.Abs(iLocalPoint.x) <= w * 0.5f && Mathf.Abs(iLocalPoint.z) <= h * 0.5f;
    }
}
