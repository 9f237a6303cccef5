/*
 * Integer ground coordinate in hundredths of a unit, where Unity x and z map to x and y.
 * UnityPosition converts back at height 0.
 */
using UnityEngine;

/// <summary>
/// 服务器坐标（整数，0.01米为一格，y对应Unity的z轴）
/// </summary>
public class ServerPoint
{
    public int x;
    public int y;

    public ServerPoint(int _x, int _y)
    {
        x = _x;
        y = _y;
    }

    public ServerPoint(Vector3 position)
    {
        // Rounds to the nearest integer, so 1.236 becomes 124. position.y is dropped.
        x = Mathf.RoundToInt(position.x * 100f);
        y = Mathf.RoundToInt(position.z * 100f);
    }

    public ServerPoint(Proto_JavaNet.Point point)
    {
        x = point.x;
        y = point.y;
    }

    public Vector3 UnityPosition
    {
        get { return new Vector3(x / 100f, 0, y / 100f); }
    }

    public override string ToString()
    {
        return "(" + x + "," + y + ")";
    }
}
