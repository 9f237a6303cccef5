/*
 * Holds the data side of battle NPC AI. A group has a weight in `random` and a list of orders read
 * from its "ai" child nodes. Each order is built by ReadyLoad, which reads the numeric "type"
 * attribute, lets Create pick the subclass, stamps the type and then runs the subclass Load to
 * parse its own attributes. At run time CreateExeAIOrder wraps an order in an executor, and
 * NotifyStartAI decides whether the order may start for a given self and target, returning Error,
 * NoSatisfy or Success. Clone copies fields into an existing instance of the same subclass, and
 * lengths and coordinates arrive in the XML as integers in hundredths and are divided by 100 on
 * load.
 */
using System.Text;
using System.IO;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战斗NPC型AI数据组
/// </summary>
public class DataAIGroup
{
    /// <summary>
    /// Weight used by DataAIState.SelectAIGroup, which adds the weights of a state's groups in list
    /// order and compares the totals with a roll in 0..99, so the weights of one state are meant to
    /// add up to 100.
    /// </summary>
    public int random;
    public List<DataAIOrder> ai_order_list = new List<DataAIOrder>();

    public DataAIGroup()
    {
    }

    /// <summary>
    /// Reads the weight, then builds an order from every "ai" child. A child whose type Create does
    /// not map gives null and is skipped, so unknown order types are dropped without error.
    /// int.Parse throws if the random text is not an integer; otherwise the result is always true.
    /// </summary>
    public bool Load(XMLNode node)
    {
        random = int.Parse(Utility.Attribute(node, "random"));
        XMLNodeList list = node.GetNodeList("ai");
        foreach (XMLNode child in list)
        {
            DataAIOrder dataAIOrder = DataAIOrder.ReadyLoad(child);
            if (dataAIOrder == null)
                continue;
            ai_order_list.Add(dataAIOrder);
        }
        return true;
    }

    //-- 调试用
    public override string ToString()
    {
        // Prints only the weight, not the orders in the group.
        StringBuilder sb = new StringBuilder();
        sb.Append("<Group");
        sb.Append(" random=" + random);
        sb.AppendLine(">");
        return sb.ToString();
    }
}

/// <summary>
/// 战斗NPC型AI的组里面的AI
/// </summary>
public abstract class DataAIOrder
{
    /// <summary>
    /// Set by ReadyLoad from the XML and not by the subclass constructors, so an instance made
    /// through Create alone keeps the enum default until someone assigns it.
    /// </summary>
    public AIOrderType type;

    /// <summary>
    /// Returns null for a type value that Create does not map, and DataAIGroup.Load takes that as a
    /// skip. The type is assigned before Load runs, so subclass Load and ToString already see it.
    /// </summary>
    public static DataAIOrder ReadyLoad(XMLNode node)
    {
        AIOrderType type = (AIOrderType)(int.Parse(Utility.Attribute(node, "type")));
        DataAIOrder ai = DataAIOrder.Create(type);
        if (ai == null)
        {
            return null;
        }
        ai.type = type;

        ai.Load(node);

        return ai;
    }

    /// <summary>
    /// Seven enum values are mapped here; any other AIOrderType value falls through the switch and
    /// returns null.
    /// </summary>
    public static DataAIOrder Create(AIOrderType type)
    {
        DataAIOrder ai = null;
        switch (type)
        {
            case AIOrderType.Move:
                ai = new DataAIOrderMove();
                break;
            case AIOrderType.Roll:
                ai = new DataAIOrderRoll();
                break;
            case AIOrderType.Attack:
                ai = new DataAIOrderAttack();
                break;
            case AIOrderType.Skill:
                ai = new DataAIOrderSkill();
                break;
            case AIOrderType.PlayAni:
                ai = new DataAIOrderPlayAni();
                break;
            case AIOrderType.Rotate:
                ai = new DataAIOrderRotate();
                break;
            case AIOrderType.Boss:
                ai = new DataAIOrderBoss();
                break;
        }
        return ai;
    }

    /// <summary>
    /// The base reads no attributes and always succeeds. Each subclass parses its own fields and
    /// then calls this.
    /// </summary>
    public virtual bool Load(XMLNode node)
    {
        return true;
    }

    /// <summary>
    /// Copies into a target that already exists rather than returning a new object. Each override
    /// calls this first and then casts data to its own subclass, so data must be an instance of the
    /// same subclass or the cast throws InvalidCastException.
    /// </summary>
    public virtual void Clone(DataAIOrder data)
    {
        data.type = type;
    }

    /// <summary>
    /// 返回开始结果 是否开始(开始并没有完成,这个是由实际业务逻辑决定)
    /// </summary>
    /// <returns></returns>
    public abstract AIStartResult NotifyStartAI(ExeAIOrder ai_order, RoleController self, RoleController target);

    /// <summary>
    /// Boss, Attack and Skill orders get their own executor subclasses. Move, Roll, PlayAni and
    /// Rotate share the base ExeAIOrder. Init then receives this data order together with the
    /// owning state executor.
    /// </summary>
    public ExeAIOrder CreateExeAIOrder(ExeAIState exe_ai_state)
    {
        ExeAIOrder aiorder = null;
        if (type == AIOrderType.Boss)
        {
            aiorder = new ExeAIOrderBoss();
        }
        else if (type == AIOrderType.Attack)
        {
            aiorder = new ExeAIOrderAttrack();
        }
        else if (type == AIOrderType.Skill)
        {
            aiorder = new ExeAIOrderSkill();
        }
        else
        {
            aiorder = new ExeAIOrder();
        }
        aiorder.Init(this, exe_ai_state);
        return aiorder;
    }

    /// <summary>
    /// Turns a facing about the world Y axis: Back adds 180°, Left -90° and Right +90°. The yaw is
    /// multiplied on the left, so it is applied in world space after rotation. Example: a facing
    /// that looks along +Z, turned Right, looks along +X. Front and any unlisted value return the
    /// rotation unchanged.
    /// </summary>
    protected static Quaternion TransformDirection(Quaternion rotation, AIOrderDir dir)
    {
        switch (dir)
        {
            case AIOrderDir.Front:
                return rotation;
            case AIOrderDir.Back:
                return Quaternion.Euler(0f, 180f, 0f) * rotation;
            case AIOrderDir.Left:
                return Quaternion.Euler(0f, -90f, 0f) * rotation;
            case AIOrderDir.Right:
                return Quaternion.Euler(0f, 90f, 0f) * rotation;
            default:
                return rotation;
        }
    }

    /// <summary>
    /// With AITargetType.None the caller's target is kept. Otherwise the battle picks a target by
    /// type; if it finds none, the method logs an error and falls back to the given target. The
    /// result is therefore non-null whenever target was non-null.
    /// </summary>
    public RoleController SelectTarget(RoleController self, RoleController target, AITargetType targetType)
    {
        if (targetType == AITargetType.None)
        {
            return target;
        }
        RoleController get_target = GameWorld.GlobalBattle.GetAITarget(self.gameActor, targetType, null);
        if (get_target == null)
        {
            Debug.LogError("什么情况 取不到目标?");
            return target;
        }
        return get_target;
    }
}

/// <summary>
/// Attack order with no attributes of its own. Its data only decides who may start it, and
/// CreateExeAIOrder pairs it with ExeAIOrderAttrack.
/// </summary>
public class DataAIOrderAttack : DataAIOrder
{
    public DataAIOrderAttack()
    {

    }

    public override bool Load(XMLNode node)
    {
        base.Load(node);
        return true;
    }

    public override void Clone(DataAIOrder data)
    {
        base.Clone(data);
    }

    //-- 调试用
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("<AI");
        sb.Append(" type=" + type);
        sb.AppendLine(">");
        return sb.ToString();
    }

    /// <summary>
    /// Starts only when self is a player-type actor, and NPCs get NoSatisfy. Unlike the
    /// movement-style orders, it neither calls NotifyExecute nor issues an action here.
    /// </summary>
    public override AIStartResult NotifyStartAI(ExeAIOrder exe_ai_order, RoleController self, RoleController target)
    {
        if (self == null || target == null)
        {
            return AIStartResult.Error;
        }
        if (self.gameActor.RoleType != ACTOR_TYPE.TYPE_PLAYER)
        {
            return AIStartResult.NoSatisfy;
        }
        return AIStartResult.Success;
    }
}

/// <summary>
/// 技能攻击
/// </summary>
public class DataAIOrderBoss : DataAIOrder
{
    /// <summary>
    /// 血量下限千分比
    /// </summary>
    public int precent_min_hp;
    /// <summary>
    /// 血量上限千分比
    /// </summary>
    public int precent_max_hp;

    /// <summary>
    /// 攻击目标类型 0-当前攻击目标 2-世界坐标 3-随机目标 4-随机队友 5-场上存活敌方随机 6-场上存活敌方最近的 7-场上存活敌方最远的 8-场上存活敌方最低生命的;9-场上存活敌方最高攻击的
    /// </summary>
    public BossAITarget boss_target;

    /// <summary>
    /// 世界坐标X
    /// </summary>
    public float world_point_x;
    /// <summary>
    /// 世界坐标Z
    /// </summary>
    public float world_point_z;

    /// <summary>
    /// 移动追踪时间（单位：毫秒）
    /// </summary>
    public int follow_time;
    /// <summary>
    /// 是否检测距离
    /// </summary>
    public bool check_range;
    /// <summary>
    /// 站位偏移X
    /// </summary>
    public float sign_offset_x;
    /// <summary>
    /// 站位偏移Z
    /// </summary>
    public float sign_offset_z;

    /// <summary>
    /// 检测半径
    /// </summary>
    public float check_radius;
    /// <summary>
    /// 检测角度
    /// </summary>
    public int check_angle;
    /// <summary>
    ///  角色方向偏移角度，0等同于检测角度正前方
    /// </summary>
    public int offset_angle;
    /// <summary>
    /// 忽略朝向半径
    /// </summary>
    public float neglect_radius;

    /// <summary>
    /// 目标方向朝向  0-朝向目标中心  1-平移量1,目标以外向本体作为中心方向位移(该值中心点与实际加速度中心点要一致)  2-平移量2
    /// </summary>
    public BossAITurn turn_type;

    /// <summary>
    /// 朝向角度偏移
    /// </summary>
    public int turn_angle;

    /// <summary>
    /// 技能ID
    /// </summary>
    public int skillID;

    /// <summary>
    /// 动作ID
    /// </summary>
    public int ani_id;

    /// <summary>
    /// 动作执行时间(动作表增加动作时长使用)
    /// </summary>
    public int ani_time;

    /// <summary>
    /// 等待时间（基础结算定点时间，单位：毫秒）
    /// </summary>
    public int wait_time;
  
    public DataAIOrderBoss()
    {

    }

    /// <summary>
    /// Fixed target point on the ground plane with y set to 0. Both coordinates have already been
    /// divided by 100 in Load.
    /// </summary>
    public Vector3 WorldPoint
    {
        get
        {
            return new Vector3(world_point_x, 0, world_point_z);
        }
    }

    /// <summary>
    /// Standing offset on the ground plane with y set to 0, in the same world units as WorldPoint.
    /// </summary>
    public Vector3 SignOffset
    {
        get
        {
            return new Vector3(sign_offset_x, 0, sign_offset_z);
        }
    }

    /// <summary>
    /// True only when the target is the fixed world point and turn_type is One or Two. The field
    /// comments describe those two turn types as offsets relative to a target, so callers can use
    /// this to detect that pairing in the data.
    /// </summary>
    public bool IsDataError_TurnType()
    {
        return (boss_target == BossAITarget.Point) && (turn_type == BossAITurn.One || turn_type == BossAITurn.Two);
    }

    /// <summary>
    /// Every attribute here is required, because each is parsed with int.Parse or bool.Parse and a
    /// bad value throws. Lengths and coordinates come as integers in hundredths, so
    /// world_point_x="250" becomes 2.5f and check_radius="150" becomes 1.5f. Angles, times, the
    /// skill and animation IDs and the health bounds stay raw integers. check_range must be the
    /// text "true" or "false", in any letter case.
    /// </summary>
    public override bool Load(XMLNode node)
    {
        precent_min_hp = int.Parse(Utility.Attribute(node, "precent_min_hp"));
        precent_max_hp = int.Parse(Utility.Attribute(node, "precent_max_hp"));

        boss_target = (BossAITarget)(int.Parse(Utility.Attribute(node, "boss_target")));
        world_point_x = int.Parse(Utility.Attribute(node, "world_point_x")) / 100f;
        world_point_z = int.Parse(Utility.Attribute(node, "world_point_z")) / 100f;

        follow_time = int.Parse(Utility.Attribute(node, "follow_time"));
        check_range = bool.Parse(Utility.Attribute(node, "check_range"));
        sign_offset_x = int.Parse(Utility.Attribute(node, "sign_offset_x")) / 100f;
        sign_offset_z = int.Parse(Utility.Attribute(node, "sign_offset_z")) / 100f;

        check_radius = int.Parse(Utility.Attribute(node, "check_radius")) / 100f;
        check_angle = int.Parse(Utility.Attribute(node, "check_angle"));
        offset_angle = int.Parse(Utility.Attribute(node, "offset_angle"));
        neglect_radius = int.Parse(Utility.Attribute(node, "neglect_radius")) / 100f;

        turn_type = (BossAITurn)(int.Parse(Utility.Attribute(node, "turn_type")));
        turn_angle = int.Parse(Utility.Attribute(node, "turn_angle"));

        skillID = int.Parse(Utility.Attribute(node, "skillID"));
        ani_id = int.Parse(Utility.Attribute(node, "ani_id"));
        ani_time = int.Parse(Utility.Attribute(node, "ani_time"));
        wait_time = int.Parse(Utility.Attribute(node, "wait_time"));

        base.Load(node);
        return true;
    }

    /// <summary>
    /// Copies every boss field onto data, which must itself be a DataAIOrderBoss.
    /// </summary>
    public override void Clone(DataAIOrder data)
    {
        base.Clone(data);

        ((DataAIOrderBoss)data).precent_min_hp = precent_min_hp;
        ((DataAIOrderBoss)data).precent_max_hp = precent_max_hp;

        ((DataAIOrderBoss)data).boss_target = boss_target;
        ((DataAIOrderBoss)data).world_point_x = world_point_x;
        ((DataAIOrderBoss)data).world_point_z = world_point_z;

        ((DataAIOrderBoss)data).follow_time = follow_time;
        ((DataAIOrderBoss)data).check_range = check_range;
        ((DataAIOrderBoss)data).sign_offset_x = sign_offset_x;
        ((DataAIOrderBoss)data).sign_offset_z = sign_offset_z;

        ((DataAIOrderBoss)data).check_radius = check_radius;
        ((DataAIOrderBoss)data).check_angle = check_angle;
        ((DataAIOrderBoss)data).offset_angle = offset_angle;
        ((DataAIOrderBoss)data).neglect_radius = neglect_radius;

        ((DataAIOrderBoss)data).turn_type = turn_type;
        ((DataAIOrderBoss)data).turn_angle = turn_angle;

        ((DataAIOrderBoss)data).skillID = skillID;
        ((DataAIOrderBoss)data).ani_id = ani_id;
        ((DataAIOrderBoss)data).ani_time = ani_time;
        ((DataAIOrderBoss)data).wait_time = wait_time;
    }

    //-- 调试用
    public override string ToString()
    {
        // The debug text leaves out offset_angle, ani_id and ani_time.
        StringBuilder sb = new StringBuilder();
        sb.Append("<AI");
        sb.Append(" type=" + type);
        sb.Append(" precent_min_hp=" + precent_min_hp);
        sb.Append(" precent_max_hp=" + precent_max_hp);
        sb.Append(" boss_target=" + boss_target);
        sb.Append(" world_point_x=" + world_point_x);
        sb.Append(" world_point_z=" + world_point_z);
        sb.Append(" follow_time=" + follow_time);
        sb.Append(" check_range=" + check_range);
        sb.Append(" sign_offset_x=" + sign_offset_x);
        sb.Append(" sign_offset_z=" + sign_offset_z);
        sb.Append(" check_radius=" + check_radius);
        sb.Append(" check_angle=" + check_angle);
        sb.Append(" neglect_radius=" + neglect_radius);
        sb.Append(" turn_type=" + turn_type);
        sb.Append(" turn_angle=" + turn_angle);
        sb.Append(" skillID=" + skillID);
        sb.Append(" wait_time=" + wait_time);
        sb.AppendLine(">");
        return sb.ToString();
    }

    /// <summary>
    /// Only NPC actors may start boss orders, and only while their health percentage lies inside
    /// the configured bounds. No action is issued here.
    /// </summary>
    public override AIStartResult NotifyStartAI(ExeAIOrder exe_ai_order, RoleController self, RoleController target)
    {
        if (self == null || target == null)
        {
            return AIStartResult.Error;
        }
        GameActor actor = self.gameActor;
        if (actor.RoleType != ACTOR_TYPE.TYPE_NPC)
        {
            return AIStartResult.NoSatisfy;
        }
        if (!IsHPOK(actor))
        {
            return AIStartResult.NoSatisfy;
        }
        return AIStartResult.Success;
    }

    /// <summary>
    /// Compares the truncated integer percentage of current over max health inclusively with both
    /// bounds. Example: CurHP 333 and MaxHP 1000 give 33300 / 1000 = 33, which passes for bounds
    /// 30..50 and fails for 34..50. A MaxHP of 0 throws DivideByZeroException.
    /// </summary>
    private bool IsHPOK(GameActor actor)
    {
        int hp = actor.CurHP;
        int max = actor.MaxHP;
        int precent = (hp * 100) / max;
        if (precent >= precent_min_hp && precent <= precent_max_hp)
        {
            return true;
        }
        return false;
    }
}

/// <summary>
/// 移动
/// </summary>
public class DataAIOrderMove : DataAIOrder
{
    /// <summary>
    /// 移动时间（单位毫秒）
    /// </summary>
    public int time;

    /// <summary>
    /// 移动方向角度
    /// </summary>
    public AIOrderDir dir;

    /// <summary>
    /// 是否追着目标走
    /// </summary>
    public bool follow;

    /// <summary>
    /// 如果目标不是玩家可填写此项
    /// </summary>
    public AITargetType targetType;

    public DataAIOrderMove()
    {

    }

    /// <summary>
    /// dir is read only when follow is false, because a following move heads straight to the
    /// target's position. When follow is true, dir keeps its default. targetType is always
    /// required.
    /// </summary>
    public override bool Load(XMLNode node)
    {
        time = int.Parse(Utility.Attribute(node, "time"));
        follow = bool.Parse(Utility.Attribute(node, "follow"));
        if (!follow)
        {
            dir = (AIOrderDir)(int.Parse(Utility.Attribute(node, "dir")));
        }
        targetType = (AITargetType)(int.Parse(Utility.Attribute(node, "targetType")));
        base.Load(node);
        return true;
    }

    public override void Clone(DataAIOrder data)
    {
        base.Clone(data);
        ((DataAIOrderMove)data).time = time;
        ((DataAIOrderMove)data).dir = dir;
        ((DataAIOrderMove)data).follow = follow;
        ((DataAIOrderMove)data).targetType = targetType;
    }

    //-- 调试用
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("<AI");
        sb.Append(" type=" + type);
        sb.Append(" time=" + time);
        sb.Append(" dir=" + dir);
        sb.AppendLine(">");
        return sb.ToString();
    }

    //-- 这个是寻路算法使用的参时 所以声明为静态  预防GC
    private static UnityEngine.NavMeshPath path = new UnityEngine.NavMeshPath();
    /// <summary>
    /// There is no actor-type check, so players and NPCs both run this. The target may first be
    /// replaced through SelectTarget, and time in milliseconds becomes seconds.
    /// </summary>
    public override AIStartResult NotifyStartAI(ExeAIOrder exe_ai_order, RoleController self, RoleController target)
    {
        if (self == null || target == null)
        {
            return AIStartResult.Error;
        }
        target = SelectTarget(self, target, targetType);
        float travel_time = (time / 1000f); ////单位改成毫秒  但是 客户端函数象素位置都是按照0.01为一格。
        Vector3 moveToPosition;
        if (follow)
        {
            // A following move aims at the target's current position and ignores dir and
            // MoveSpeed.
            moveToPosition = target.Position;
        }
        else
        {
            // Otherwise the unit vector from self to target is turned by dir. The distance is
            // MoveSpeed / 100 times the seconds. Example: MoveSpeed 300 and time 2000 give 3 × 2 =
            // 6 units, and with dir Left that is 6 units to the left of the line toward the
            // target.
            Vector3 globalTo = (target.transform.position - self.transform.position).normalized;
            Quaternion rotation = Quaternion.LookRotation(globalTo);
            Quaternion transformDirection = TransformDirection(rotation, dir);
            float length = self.gameActor.MoveSpeed / 100f * travel_time;
            moveToPosition = self.transform.position + transformDirection * Vector3.forward * length;
        }
        // A destination exactly at the world origin counts as failure and returns Error before the
        // executor is notified or any move is issued.
        if (moveToPosition == Vector3.zero)
        {
            return AIStartResult.Error;
        }
        //-- 提交之前 把这些可选人的数据填进去 目标是必须的, 所以不作为可选数据
        exe_ai_order.NotifyExecute();

        // The executor is notified first and the move is issued after it. Roll, Rotate and PlayAni
        // keep the same order.
        self.ExeMoveAI(moveToPosition, travel_time, AIOrderType.Move);
        return AIStartResult.Success;
    }

    /// <summary>
    /// Tries up to four times to find a NavMesh path over all areas (mask -1), reusing the static
    /// path. Each failure pulls the target two thirds of the way back toward the source, so a start
    /// 9 units away is tested at 9, 6, 4 and about 2.67 units. If none of these succeed, it logs
    /// and returns Vector3.zero, the value NotifyStartAI treats as Error.
    /// </summary>
    private Vector3 CheckTargetPosition(Vector3 sourcePosition, Vector3 targetPosition)
    {
        for (int i = 0; i < 4; ++i)
        {
            bool bValid = UnityEngine.NavMesh.CalculatePath(sourcePosition, targetPosition, -1, path);
            if (bValid == true)
            {
                return targetPosition;
            }
            else
            {
                targetPosition = sourcePosition + (targetPosition - sourcePosition) * 2f / 3f;
            }
        }
        Debug.LogError("目标点完全不可移动?");
        return Vector3.zero;
    }
}

/// <summary>
/// 播放动作
/// </summary>
public class DataAIOrderPlayAni : DataAIOrder
{
    /// <summary>
    /// Animation state parsed from the "ani" attribute as an integer enum value.
    /// </summary>
    public eAnimationState ani;

    public DataAIOrderPlayAni()
    {

    }

    public override bool Load(XMLNode node)
    {
        ani = (eAnimationState)(int.Parse(Utility.Attribute(node, "ani")));
        base.Load(node);
        return true;
    }

    public override void Clone(DataAIOrder data)
    {
        base.Clone(data);
        ((DataAIOrderPlayAni)data).ani = ani;
    }

    //-- 调试用
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("<AI");
        sb.Append(" type=" + type);
        sb.Append(" ani=" + ani);
        sb.AppendLine(">");
        return sb.ToString();
    }

    /// <summary>
    /// The target is only null-checked. The animation is played on self with -1 as the second
    /// argument.
    /// </summary>
    public override AIStartResult NotifyStartAI(ExeAIOrder exe_ai_order, RoleController self, RoleController target)
    {
        if (self == null || target == null)
        {
            return AIStartResult.Error;
        }
        //-- 提交之前 把这些可选人的数据填进去 目标是必须的, 所以不作为可选数据
        exe_ai_order.NotifyExecute();

        self.ExePlayAniAI(ani, -1, AIOrderType.PlayAni);
        return AIStartResult.Success;
    }
}

/// <summary>
/// Roll order that rolls self in a direction relative to the target. Only player-type actors may
/// start it.
/// </summary>
public class DataAIOrderRoll : DataAIOrder
{
    public AIOrderDir dir;
    public AITargetType targetType;

    public DataAIOrderRoll()
    {

    }

    public override bool Load(XMLNode node)
    {
        dir = (AIOrderDir)(int.Parse(Utility.Attribute(node, "dir")));
        targetType = (AITargetType)(int.Parse(Utility.Attribute(node, "targetType")));
        base.Load(node);
        return true;
    }

    public override void Clone(DataAIOrder data)
    {
        base.Clone(data);
        ((DataAIOrderRoll)data).dir = dir;
        ((DataAIOrderRoll)data).targetType = targetType;
    }

    //-- 调试用
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("<AI");
        sb.Append(" type=" + type);
        sb.Append(" dir=" + dir);
        sb.AppendLine(">");
        return sb.ToString();
    }

    /// <summary>
    /// Builds a look rotation toward the target, which may first be replaced through SelectTarget,
    /// and turns it by dir, so Back rolls straight away from the target. The vector is not
    /// flattened, so height differences tilt the roll direction, unlike in the Rotate order.
    /// </summary>
    public override AIStartResult NotifyStartAI(ExeAIOrder exe_ai_order, RoleController self, RoleController target)
    {
        if (self == null || target == null)
        {
            return AIStartResult.Error;
        }
        if (self.gameActor.RoleType != ACTOR_TYPE.TYPE_PLAYER)
        {
            return AIStartResult.NoSatisfy;
        }
        target = SelectTarget(self, target, targetType);
        Vector3 globalTo = (target.transform.position - self.transform.position);
        Quaternion rotation = Quaternion.LookRotation(globalTo);
        Quaternion transformDirection = TransformDirection(rotation, dir);

        //-- 提交之前 把这些可选人的数据填进去 目标是必须的, 所以不作为可选数据
        exe_ai_order.NotifyExecute();

        //角色滚动
        self.ExeRollAI(transformDirection, AIOrderType.Roll);
        return AIStartResult.Success;
    }
}

/// <summary>
/// 旋转
/// </summary>
public class DataAIOrderRotate : DataAIOrder
{
    /// <summary>
    /// 旋转方式  旋转角度 / 旋转目标
    /// </summary>
    public RotateType rotateType;
    /// <summary>
    /// 当rotateType为旋转角度才生效， 旋转角度
    /// </summary>
    public int angle;
    /// <summary>
    /// 旋转目标类型 当rotateType为旋转目标才生效
    /// </summary>
    public AITargetType targetType;

    public DataAIOrderRotate()
    {

    }

    /// <summary>
    /// Only the attribute that matches rotateType is parsed, and the other field keeps its default.
    /// Clone still copies both.
    /// </summary>
    public override bool Load(XMLNode node)
    {
        rotateType = (RotateType)(int.Parse(Utility.Attribute(node, "rotateType")));
        if (rotateType == RotateType.World)
        {
            angle = int.Parse(Utility.Attribute(node, "angle"));
        }
        else if (rotateType == RotateType.Target)
        {
            targetType = (AITargetType)(int.Parse(Utility.Attribute(node, "targetType")));
        }
        base.Load(node);
        return true;
    }

    public override void Clone(DataAIOrder data)
    {
        base.Clone(data);
        ((DataAIOrderRotate)data).rotateType = rotateType;
        ((DataAIOrderRotate)data).angle = angle;
        ((DataAIOrderRotate)data).targetType = targetType;
    }

    //-- 调试用
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("<AI");
        sb.Append(" type=" + type);
        sb.Append(" rotateType=" + rotateType);
        sb.Append(" angle=" + angle);
        sb.Append(" targetType=" + targetType);
        sb.AppendLine(">");
        return sb.ToString();
    }

    /// <summary>
    /// NPC-only. In Target mode the offset is flattened to the ground plane so the actor only turns
    /// around Y. Otherwise angle is an absolute yaw in degrees around world Y, not a turn from the
    /// current facing: 90 faces +X and 180 faces -Z.
    /// </summary>
    public override AIStartResult NotifyStartAI(ExeAIOrder exe_ai_order, RoleController self, RoleController target)
    {
        if (self == null || target == null)
        {
            return AIStartResult.Error;
        }
        if (self.gameActor.RoleType != ACTOR_TYPE.TYPE_NPC)
        {
            return AIStartResult.NoSatisfy;
        }
        Quaternion rotation;
        if (rotateType == RotateType.Target)
        {
            target = SelectTarget(self, target, targetType);
            Vector3 offset = target.transform.position - self.transform.position;
            offset.y = 0;
            rotation = Quaternion.LookRotation(offset);
        }
        else
        {
            rotation = Quaternion.Euler(0f, angle, 0f);
        }

        //-- 提交之前 把这些可选人的数据填进去 目标是必须的, 所以不作为可选数据
        exe_ai_order.NotifyExecute();

        self.ExeRotateAI(rotation, AIOrderType.Rotate);
        return AIStartResult.Success;
    }
}

/// <summary>
/// 技能攻击
/// </summary>
public class DataAIOrderSkill : DataAIOrder
{
    /// <summary>
    /// 技能ID
    /// </summary>
    public int skillID;

    public DataAIOrderSkill()
    {

    }

    /// <summary>
    /// skillID is required. The base class then reads nothing more.
    /// </summary>
    public override bool Load(XMLNode node)
    {
        skillID = int.Parse(Utility.Attribute(node, "skillID"));
        base.Load(node);
        return true;
    }

    public override void Clone(DataAIOrder data)
    {
        base.Clone(data);
        ((DataAIOrderSkill)data).skillID = skillID;
    }

    //-- 调试用
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("<AI");
        sb.Append(" type=" + type);
        sb.AppendLine(">");
        return sb.ToString();
    }

    /// <summary>
    /// 暂时一般攻击后接技能(不检查技能条件）模版和角色一起用
    /// </summary>
    public override AIStartResult NotifyStartAI(ExeAIOrder exe_ai_order, RoleController self, RoleController target)
    {
        // Succeeds for any non-null self and target without checking actor type, health or the
        // skill itself, and issues nothing here.
        if (self == null || target == null)
        {
            return AIStartResult.Error;
        }

        return AIStartResult.Success;
    }
}
