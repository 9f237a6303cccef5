/*
 * Moves the object on the horizontal plane along a queue of waypoints at a set speed, one step per
 * frame. The public entry points build the queue in different ways: from pathfinding, from server
 * points, or from a straight-line probe that stops at blocked ground. Each then calls StartMove,
 * which replaces whatever path was running. Update spends each frame's distance budget across as
 * many waypoints as it covers. When the queue empties, Update calls Stop(true), which raises
 * MoveStop.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 角色移动: 沿寻路路径, 服务器路径或直线移动, 不能走进地图阻挡
/// 地图阻挡来自当前战斗的PathFinder, 没有战斗时到处可走
/// </summary>
public class MoveControl : MonoBehaviour
{
    /// <summary>
    /// Used by RoleMoveSpeed when there is no actor, no gameActor, or a MoveSpeed of zero or less.
    /// </summary>
    private const float DEFAULT_MOVE_SPEED = 5.0f;
    /// <summary>
    /// Sets the probe spacing in GetReachablePosition. It is also the minimum travel JoyStickMove
    /// needs before it starts a move.
    /// </summary>
    private const float CHECK_STEP = 0.1f;

    /// <summary>
    /// 移动结束(到达或被停止)
    /// </summary>
    public event Action MoveStop;

    /// <summary>
    /// StartMove swaps in a whole new queue rather than appending to this one.
    /// </summary>
    private Queue<Vector3> mPath = new Queue<Vector3>();
    private float mSpeed;
    private bool mFaceToMove;
    private bool mIsMoving;

    /// <summary>
    /// 角色移动速度(Unity单位/秒), 服务器速度的1/100
    /// </summary>
    public float RoleMoveSpeed
    {
        get
        {
            MonoGameActor _Actor = GetComponent<MonoGameActor>();
            if (_Actor == null || _Actor.gameActor == null || _Actor.gameActor.MoveSpeed <= 0)
            {
                return DEFAULT_MOVE_SPEED;
            }
            // Dividing by 100f keeps the fraction: a MoveSpeed of 250 gives 2.5 units per second.
            return _Actor.gameActor.MoveSpeed / 100f;
        }
    }

    private PathFinder pathFinder
    {
        get
        {
            return GameWorld.GlobalBattle != null ? GameWorld.GlobalBattle.MapPathFinder : null;
        }
    }

    private bool IsPass(Vector3 iPosition)
    {
        PathFinder _Finder = pathFinder;
        // With no battle, so no PathFinder, every point counts as passable.
        return _Finder == null || _Finder.IsPass(iPosition);
    }

    /// <summary>
    /// 从当前位置朝iTarget直线前进, 返回碰到阻挡前能到的最远点
    /// </summary>
    private Vector3 GetReachablePosition(Vector3 iTarget)
    {
        Vector3 _Start = transform.position;
        Vector3 _Direction = iTarget - _Start;
        _Direction.y = 0;
        float _Distance = _Direction.magnitude;
        if (_Distance <= 0)
        {
            return _Start;
        }
        _Direction /= _Distance;
        Vector3 _Reach = _Start;
        // Samples are taken every 0.1 along the line, and the last one is clamped to the target.
        // For a distance of 0.25, the samples fall at 0.1, 0.2, then 0.3 clamped to 0.25.
        for (float _Step = CHECK_STEP; _Step < _Distance + CHECK_STEP; _Step += CHECK_STEP)
        {
            Vector3 _Next = _Start + _Direction * System.Math.Min(_Step, _Distance);
            // The first blocked sample ends the probe. The result is the last open sample, or the
            // start itself if the first sample is already blocked.
            if (!IsPass(_Next))
            {
                break;
            }
            _Reach = _Next;
        }
        // The result takes the target's height. The zero-distance case above keeps the start's
        // height instead.
        _Reach.y = iTarget.y;
        return _Reach;
    }

    /// <summary>
    /// 寻路移动到目标, 没有路径时返回false
    /// </summary>
    public bool Move(Vector3 iTarget)
    {
        Queue<Vector3> _Path = new Queue<Vector3>();
        PathFinder _Finder = pathFinder;
        // With no battle, the target becomes the only waypoint and nothing checks it for
        // obstacles.
        if (_Finder == null)
        {
            _Path.Enqueue(iTarget);
        }
        else if (!_Finder.FindPath(transform.position, iTarget, ref _Path, true) || _Path.Count == 0)
        {
            // A failed or empty search returns before StartMove, so any move already running
            // carries on.
            return false;
        }
        StartMove(_Path, RoleMoveSpeed, true);
        return true;
    }

    /// <summary>
    /// 沿服务器给的路径移动
    /// </summary>
    public void Move(List<ServerPoint> iPoints)
    {
        Queue<Vector3> _Path = new Queue<Vector3>();
        foreach (ServerPoint _Point in iPoints)
        {
            // Points are queued as given and are not checked against obstacles. An empty list
            // makes StartMove clear mIsMoving without raising MoveStop.
            _Path.Enqueue(_Point.UnityPosition);
        }
        StartMove(_Path, RoleMoveSpeed, true);
    }

    /// <summary>
    /// 摇杆移动: 直线朝目标前进, 前方是阻挡时不动
    /// </summary>
    public bool JoyStickMove(Vector3 iTarget)
    {
        Vector3 _Reach = GetReachablePosition(iTarget);
        // If the reachable travel is under 0.1, for example when facing a wall, the method returns
        // false and leaves the current move as it is.
        if (Vector3.Distance(_Reach, transform.position) < CHECK_STEP)
        {
            return false;
        }
        Queue<Vector3> _Path = new Queue<Vector3>();
        _Path.Enqueue(_Reach);
        StartMove(_Path, RoleMoveSpeed, true);
        return true;
    }

    /// <summary>
    /// 以iSpeed(Unity单位/秒)直线位移到目标, 不改变朝向
    /// </summary>
    public void MoveToTarget(Vector3 iTarget, float iSpeed)
    {
        Queue<Vector3> _Path = new Queue<Vector3>();
        _Path.Enqueue(GetReachablePosition(iTarget));
        StartMove(_Path, iSpeed, false);
    }

    /// <summary>
    /// 被击飞: 朝目标飞行, oColliderPosition为撞到阻挡的位置(没撞到时就是目标)
    /// </summary>
    public void FlyMove(Vector3 iTarget, float iSpeed, out Vector3 oColliderPosition)
    {
        // The out value is set before the speed check, so callers get the clipped point on both
        // branches.
        oColliderPosition = GetReachablePosition(iTarget);
        if (iSpeed <= 0)
        {
            SetPosition(oColliderPosition);
            return;
        }
        Queue<Vector3> _Path = new Queue<Vector3>();
        _Path.Enqueue(oColliderPosition);
        StartMove(_Path, iSpeed, false);
    }

    /// <summary>
    /// 立即跳到目标方向上能到达的位置
    /// </summary>
    public void JumpPosition(Vector3 iTarget)
    {
        SetPosition(GetReachablePosition(iTarget));
    }

    /// <summary>
    /// 直接设置位置, 停止移动
    /// </summary>
    public void SetPosition(Vector3 iPosition)
    {
        // Stopping first keeps a running path from pulling the object away next frame, and
        // Stop(false) raises no MoveStop.
        Stop(false);
        transform.position = iPosition;
    }

    /// <summary>
    /// 停止移动, iNotify为true且正在移动时发出MoveStop
    /// </summary>
    public void Stop(bool iNotify)
    {
        // The flag is read before it is cleared, so a repeated Stop(true) raises MoveStop at most
        // once.
        bool _WasMoving = mIsMoving;
        mIsMoving = false;
        mPath.Clear();
        if (iNotify && _WasMoving && MoveStop != null)
        {
            MoveStop();
        }
    }

    private void StartMove(Queue<Vector3> iPath, float iSpeed, bool iFaceToMove)
    {
        mPath = iPath;
        mSpeed = iSpeed;
        mFaceToMove = iFaceToMove;
        mIsMoving = mPath.Count > 0;
    }

    void Update()
    {
        if (!mIsMoving)
        {
            return;
        }
        float _Step = mSpeed * Time.deltaTime;
        // One frame can pass several waypoints. With a budget of 0.5 and a waypoint 0.3 away, the
        // object lands on it, dequeues it, and spends the remaining 0.2 toward the next one.
        while (mPath.Count > 0 && _Step > 0)
        {
            Vector3 _Target = mPath.Peek();
            Vector3 _Position = transform.position;
            Vector3 _Direction = _Target - _Position;
            _Direction.y = 0;
            float _Distance = _Direction.magnitude;
            // Rotation is skipped at zero distance because LookRotation needs a non-zero
            // direction.
            if (mFaceToMove && _Distance > 0)
            {
                transform.rotation = Quaternion.LookRotation(_Direction);
            }
            if (_Distance <= _Step)
            {
                // The current height is kept, so Update never changes y even though waypoints
                // carry one.
                transform.position = new Vector3(_Target.x, _Position.y, _Target.z);
                mPath.Dequeue();
                _Step -= _Distance;
            }
            else
            {
                transform.position = _Position + _Direction / _Distance * _Step;
                _Step = 0;
            }
        }
        if (mPath.Count == 0)
        {
            Stop(true);
        }
    }
}
