/*
 * Wraps a yaw in whole degrees and converts it to and from Quaternions. The static helpers convert
 * a degrees-per-second turn speed and pick the side to turn to.
 */
using UnityEngine;

/// <summary>
/// 服务器朝向（整数角度，绕Unity的y轴）
/// </summary>
public class ServerAngle
{
    public int angle;

    public ServerAngle(int _angle)
    {
        angle = _angle;
    }

    public ServerAngle(Quaternion rotation)
    {
        // eulerAngles.y lies in [0, 360) and is rounded to whole degrees, so 359.6 becomes 360.
        angle = Mathf.RoundToInt(rotation.eulerAngles.y);
    }

    public Quaternion rotation
    {
        get { return Quaternion.Euler(0, angle, 0); }
    }

    /// <summary>
    /// 服务器转身速度（度/秒）换算为每秒完成的转身比例, 0为立即转到
    /// </summary>
    public static float TransformRotateSpeed(Quaternion from, Quaternion to, int speed)
    {
        float turnAngle = Quaternion.Angle(from, to);
        if (speed <= 0 || turnAngle <= 0)
        {
            return 0;
        }
        // Example: speed 180 over a 90° turn gives 2, which RotateController.Run turns back into
        // 180°/s.
        return speed / turnAngle;
    }

    /// <summary>
    /// 从from转到to是否向左转
    /// </summary>
    public static bool GetTurnDir(Quaternion from, Quaternion to)
    {
        // Normalized to [-180, 180]: turning from 10° to 350° gives -20 (left), and from 350° to
        // 10° gives 20.
        float delta = (to.eulerAngles.y - from.eulerAngles.y) % 360f;
        if (delta > 180f)
        {
            delta -= 360f;
        }
        else if (delta < -180f)
        {
            delta += 360f;
        }
        return delta < 0;
    }

    public override string ToString()
    {
        return angle.ToString();
    }
}
