/*
 * Turns the object toward a target rotation at a constant angular speed. The component disables
 * itself in Awake, so Update runs only between Run and Finish. Finish disables it again and raises
 * endRotate; Stop calls Finish for a turn that is still in progress.
 */
using System;
using UnityEngine;

/// <summary>
/// 角色转身: Run后每帧转向目标朝向, 每秒转完iSpeed个这次转身(ServerAngle.TransformRotateSpeed), 转到后停止; 只在转身中启用
/// </summary>
public class RotateController : MonoBehaviour
{
    public event Action startRotate;
    public event Action endRotate;

    private Quaternion mTarget;
    private float mSpeed;

    void Awake()
    {
        enabled = false;
    }

    /// <summary>
    /// 转向iTo, iSpeed为0时立即转到
    /// </summary>
    public void Run(Quaternion iTo, float iSpeed)
    {
        mTarget = iTo;
        // iSpeed counts turns per second and is scaled here to degrees per second: a 90° turn at
        // iSpeed 2 gives 180°/s and ends after 0.5 s.
        mSpeed = iSpeed * Quaternion.Angle(transform.rotation, iTo);
        enabled = true;
        if (startRotate != null)
        {
            startRotate();
        }
        if (iSpeed <= 0)
        {
            transform.rotation = iTo;
            Finish();
        }
    }

    public void Stop()
    {
        if (enabled)
        {
            Finish();
        }
    }

    void Update()
    {
        float _Angle = Quaternion.Angle(transform.rotation, mTarget);
        float _Step = mSpeed * Time.deltaTime;
        if (_Angle > _Step)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, mTarget, _Step / _Angle);
        }
        else
        {
            transform.rotation = mTarget;
            Finish();
        }
    }

    private void Finish()
    {
        enabled = false;
        if (endRotate != null)
        {
            endRotate();
        }
    }
}
