/*
 * Runs a scripted boss order as a step machine: pick a target, move toward it for up to
 * follow_time, turn a configured number of times, use a skill or animation, idle for wait_time,
 * then finish. Each step that issues a controller command calls MarkExeOrder, so Logic idles until
 * NotifyOver reports the command done and decides the next step. CheckRange gates movement and
 * turning on distance and facing limits read from DataAIOrderBoss. The chosen target is stored in
 * the shared ExeAIState, so a later order can reuse it as LastTarget.
 */
using UnityEngine;

public class ExeAIOrderBoss : ExeAIOrder
{
    private BossAIStep boss_ai_step;

    /// <summary>
    /// Counts down by deltaTime on every tick while the order is not over, including ticks spent
    /// waiting for a command to finish.
    /// </summary>
    private int remain_follow_time;
    private int remain_turn_count;

    private RoleController boss_target_actor;
    /// <summary>
    /// Sub-step inside Move: turn toward the destination, then move, then over once the move
    /// command has been issued.
    /// </summary>
    private MoveStep move_step;

    
    private enum MoveStep
    {
        turn, //转身
        move, //移动
        over, //完成
    }

	public ExeAIOrderBoss() { }

	public override bool Init(DataAIOrder _ai_order, ExeAIState _exe_ai_state)
	{
		base.Init(_ai_order, _exe_ai_state);

        DataAIOrderBoss ai_order = _ai_order as DataAIOrderBoss;
        if (null == ai_order)
        {
            Debug.LogError("");
            return false;
        }

        this.boss_ai_step = BossAIStep.SelectTarget;
        this.remain_follow_time = ai_order.follow_time;
        // Turns still to issue: None gives 0, Two gives 2 and every other turn type gives 1.
        if (ai_order.turn_type == BossAITurn.None)
        {
            this.remain_turn_count = 0;
        }
        else if (ai_order.turn_type == BossAITurn.Two)
        {
            this.remain_turn_count = 2;
        }
        else
        {
            this.remain_turn_count = 1;
        }

        return true;
	}

	public override void Logic(int deltaTime)
	{
		base.Logic(deltaTime);

		if (IsOver())
		{
			return;
		}

        this.remain_follow_time -= deltaTime;

        if (this.isExeAI)
        {
            return;
        }

        switch (this.boss_ai_step)
        {
            case BossAIStep.SelectTarget:
                SelectTarget();
                break;

            case BossAIStep.Move:
                Move();
                break;

            case BossAIStep.Turn:
                Turn();
                break;

            case BossAIStep.Skill:
                Skill();
                break;
            case BossAIStep.Wait:
                Wait();
                break;
            case BossAIStep.Over:
                base.NotifyOver();
                break;
        }
	}

    public override void NotifyOver()
    {
        this.isExeAI = false;
        switch (this.boss_ai_step)
        {
            case BossAIStep.Move:
                // Only a finished move counts here. A finished pre-move turn leaves move_step at
                // move, so the next tick issues the move command. If the range check then fails,
                // the boss stays in Move and repeats turn and move until follow time runs out or
                // it comes within 2 units.
                if (this.move_step == MoveStep.over)
                {
                    //走完如果有检测就判断，如果没检测就判定成立
                    if (CheckRange() == true)
                    {
                        this.boss_ai_step = BossAIStep.Turn;
                    }
                    this.move_step = MoveStep.turn;
                }
                break;
            case BossAIStep.Turn:
                // remain_turn_count was already decremented when the turn was issued. With turns
                // left, the boss stays in Turn only while the target is still in range; otherwise
                // the order ends. At zero it also stays in Turn, and the next Turn call moves on
                // to Skill.
                if (this.remain_turn_count > 0)
                {
                    if (CheckRange() == false)
                    {
                        this.boss_ai_step = BossAIStep.Over;
                    }
                    return;
                }
                
                break;
            case BossAIStep.Skill:
                this.boss_ai_step = BossAIStep.Wait;
                break;
            case BossAIStep.Wait:
                this.boss_ai_step = BossAIStep.Over;
                break;
        }
    }

    /// <summary>
    /// Returns true when no check is configured or the target is a world point. Otherwise the
    /// target must lie between neglect_radius and check_radius of the offset sign point, and within
    /// half of check_angle of the boss's facing turned by offset_angle.
    /// </summary>
    private bool CheckRange()
    {
        //校验范围
        DataAIOrderBoss ai_order = this.data_ai_order as DataAIOrderBoss;
        if (ai_order.check_range == false)
        {
            return true;
        }

        if (ai_order.boss_target == BossAITarget.Point)
        {
            //世界坐标点不需要校验范围
            return true;
        }
        else
        {
            if (this.boss_target_actor == null)
            {
                Debug.LogError("不可能进入这里，目标玩家怎么可能为空");
                return true;
            }
            
            // SignOffset is in the boss's local space, so it turns and moves with the boss before
            // distances are measured.
            Vector3 center_point = this.exe_ai_state.SelfController.transform.TransformPoint(ai_order.SignOffset);
            float dis = Vector3.Distance(this.boss_target_actor.Position, center_point);
            if (dis > ai_order.check_radius)
            {
                return false;
            }
            if (dis < ai_order.neglect_radius)
            {
                return false;
            }

            Quaternion cur_rot = exe_ai_state.SelfController.transform.rotation;
            // Rotating by -offset_angle about the vertical axis shifts the centre of the check
            // cone away from straight ahead.
            cur_rot = Quaternion.Euler(0, -ai_order.offset_angle, 0) * cur_rot;

            Vector3 des = this.boss_target_actor.Position - exe_ai_state.SelfController.Position;
            des.y = 0;

            Quaternion des_rot = Quaternion.LookRotation(des);

            float angle = Quaternion.Angle(cur_rot, des_rot);
            if ( angle > 180)
            {
                Debug.LogError("这个算法出现错误，夹角不可能超过180");
            }

            // check_angle is the full cone width, so 90 accepts a target up to 45 degrees either
            // side of the shifted facing.
            if (angle > ai_order.check_angle / 2)
            {
                return false;
            }

            return true;
        }
    }

    private void SelectTarget()
    {
        //选择目标
        DataAIOrderBoss ai_order = this.data_ai_order as DataAIOrderBoss;

        // A world-point target keeps boss_target_actor null, and Move then uses world_point_x and
        // world_point_z instead.
        if (ai_order.boss_target == BossAITarget.Point)
        {
            //不需要选择目标
        }
        else if (ai_order.boss_target == BossAITarget.LastTarget)
        {
            this.boss_target_actor = this.exe_ai_state.LastTargetController;
            if (this.boss_target_actor == null)
            {
                Debug.LogError("");
                this.boss_ai_step = BossAIStep.Over;
                return;
            }
        }
        else
        {
            AITargetType targetType = AITargetType.None;
            if (ai_order.boss_target == BossAITarget.Random)
            {
                targetType = AITargetType.Enemy_Random;
            }
            else if (ai_order.boss_target == BossAITarget.Min_hp)
            {
                targetType = AITargetType.Enemy_MinHP;
            }
            else if (ai_order.boss_target == BossAITarget.Max_Hatred)
            {
                targetType = AITargetType.Enemy_Random;
            }

            this.boss_target_actor = ai_order.SelectTarget(exe_ai_state.SelfController, exe_ai_state.TargetController, targetType);
            if (this.boss_target_actor == null)
            {
                Debug.LogError("");
                this.boss_ai_step = BossAIStep.Over;
                return;
            }
            // Saved as the state's last target, so a later order with LastTarget aims at the same
            // actor.
            this.exe_ai_state.LastTargetController = this.boss_target_actor;
        }

        this.boss_ai_step = BossAIStep.Move;
    }

    private void Move()
    {
        //移动
        DataAIOrderBoss ai_order = this.data_ai_order as DataAIOrderBoss;
        // With follow_time 0 there is no time to move, so the target must already be in range or
        // the order ends. If it is in range, remain_follow_time is also 0 and the boss goes
        // straight to Turn.
        if (ai_order.follow_time == 0)
        {
            if(this.CheckRange() == false)
            {
                this.boss_ai_step = BossAIStep.Over;
                return;
            }
		}

        if (this.remain_follow_time <= 0)
        {
            this.boss_ai_step = BossAIStep.Turn;
            return;
        }

        Vector3 target_point;
        Vector3 self_point = this.exe_ai_state.SelfController.Position;
        float self_radius = this.exe_ai_state.SelfController.gameActor.GetRadius();

        if (ai_order.boss_target == BossAITarget.Point)
        {
            target_point = new Vector3(ai_order.world_point_x, 0, ai_order.world_point_z);
        }
        else
        {
            Vector3 des_point = this.boss_target_actor.Position;
            float des_radius = this.boss_target_actor.gameActor.GetRadius();
            // Against an actor, the destination is an intersection point computed from both
            // positions and radii rather than the target's centre.
            target_point = Utility.GetIntersectionByPosition(self_point, self_radius, des_point, des_radius);
        }

        // Within 2 units of the destination the move counts as done, and the boss turns without
        // issuing another move.
        if (Vector3.Distance(this.exe_ai_state.SelfController.Position, target_point) < 2)
        {
            this.boss_ai_step = BossAIStep.Turn;
            return;
        }
        // The first pass only faces the destination; TurnTarget marks the command, and the move
        // itself is issued on the tick after its NotifyOver.
        if (this.move_step == MoveStep.turn)
        {
            this.move_step = MoveStep.move;
            this.TurnTarget(target_point);
            return;
        }

        MarkExeOrder();

        exe_ai_state.SelfController.ExeMoveAI(target_point, 5, AIOrderType.Boss);
        // move_step becomes over as soon as the command is issued, so the NotifyOver for this move
        // is what triggers the range check.
        this.move_step = MoveStep.over;
    }

    private void Turn()
    {
        //转身
        if (remain_turn_count <= 0)
        {
            boss_ai_step = BossAIStep.Skill;
            return;
        }

        MarkExeOrder();


        DataAIOrderBoss ai_order = this.data_ai_order as DataAIOrderBoss;
        Quaternion rotate;
        // An Angle turn builds its rotation from -turn_angle alone, with no reference to the
        // target or the current facing; other turn types face the selected target.
        if (ai_order.turn_type == BossAITurn.Angle)
        {
            rotate = Quaternion.Euler(0, -ai_order.turn_angle, 0);
        }
        else
        {
            // A world-point order has no target actor to face, so the turn is skipped and the boss
            // goes on to Skill.
            if (this.boss_target_actor == null)
            {
                Debug.LogError("警告：数据上错误，世界目标点不可以根据特定目标转身，请找Taylor修复");
                this.boss_ai_step = BossAIStep.Skill;
                return;
            }
            Vector3 des = this.boss_target_actor.Position - exe_ai_state.SelfController.Position;
            des.y = 0;

            rotate = Quaternion.LookRotation(des);
        }


        // Decremented before the command so that NotifyOver sees only the turns still to come.
        remain_turn_count--;

        exe_ai_state.SelfController.ExeRotateAI(rotate, AIOrderType.Boss);
    }

    private void TurnTarget(Vector3 targetPosition)
    {
        Vector3 des = targetPosition - exe_ai_state.SelfController.Position;
        des.y = 0;
        Quaternion rotate = Quaternion.LookRotation(des);

        MarkExeOrder();

        exe_ai_state.SelfController.ExeRotateAI(rotate, AIOrderType.Boss);
    }

    private void Skill()
    {
        DataAIOrderBoss ai_order = this.data_ai_order as DataAIOrderBoss;

        // A skill ID takes precedence over an animation; with neither set, the order skips Wait
        // and ends.
        if (ai_order.skillID > 0)
        {
            MarkExeOrder();

            ActorSkill skill = ActorSkill.CreateActorSkill(ai_order.skillID, 1);
            exe_ai_state.SelfController.ExeSkillAI(skill, AIOrderType.Boss);
        }
        else if (ai_order.ani_id > 0)
        {
            MarkExeOrder();

            exe_ai_state.SelfController.ExePlayAniAI((eAnimationState)ai_order.ani_id, ai_order.ani_time, AIOrderType.Boss);
        }
        else
        {
            //无动作类型，直接结束
            boss_ai_step = BossAIStep.Over;
        }
    }

    private void Wait()
    {
        DataAIOrderBoss ai_order = this.data_ai_order as DataAIOrderBoss;

        MarkExeOrder();

        // wait_time is in milliseconds and is converted to seconds, so 1500 gives 1.5.
        exe_ai_state.SelfController.ExeIdleAI(ai_order.wait_time / 1000.0f, AIOrderType.Boss);
    }

    public override string ToString()
    {
        return "指令: BossAI - " + boss_ai_step;
    }
}
