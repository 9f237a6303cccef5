/*
 * Describes AI state entries. ReadyLoad maps the numeric "type" attribute to a trigger subclass,
 * and Load reads priority, the optional interrupt flag and the weighted "group" children. When a
 * subclass's CheckTrigger fires, CreateAIExecute resolves the RoleControllers for actor and
 * target, draws one group by weight, builds an ExeAIState from it and stores it on the actor as
 * its current state. DataAIStateHurt fires on a hurt check with a configured chance and clears the
 * hurt flag once it fires.
 */
using System.Text;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战斗NPC型AI的状态入口
/// </summary>
public abstract class DataAIState
{
    /// <summary>
    /// 触发类型
    /// </summary>
    public AIStateType type;

    /// <summary>
    /// 优先级
    /// </summary>
    public int priority = 1;

    /// <summary>
    /// 是否打断当前指令
    /// </summary>
    public bool interrupt;

    /// <summary>
    /// 组数据
    /// </summary>
    public List<DataAIGroup> ai_group_list = new List<DataAIGroup>();

    public abstract bool CheckTrigger(GameActor actor, out CreateAIStateData data);

    /// <summary>
    /// Only four types are mapped; any other value returns null before Load runs.
    /// </summary>
    public static DataAIState ReadyLoad(XMLNode node)
    {
        DataAIState state = null;
        AIStateType type = (AIStateType)(int.Parse(Utility.Attribute(node, "type")));
        if (type == AIStateType.Range_Enemy)
        {
            state = new DataAIStateRangeEnemy();
        }
        else if (type == AIStateType.Range_Leader)
        {
            state = new DataAIStateRangeLeader();
        }
        else if (type == AIStateType.Hurt)
        {
            state = new DataAIStateHurt();
        }
        else if (type == AIStateType.NoCondition)
        {
            state = new DataAIStateNoCondition();
        }
        if (state == null)
        {
            return null;
        }
        state.type = type;
        state.Load(node);
        return state;
    }

    /// <summary>
    /// priority is required. interrupt is optional and stays false when the attribute is absent.
    /// DataAIGroup.Load always returns true, so the skip branch does not trigger for groups that
    /// parse.
    /// </summary>
    public virtual bool Load(XMLNode node)
    {
        priority = int.Parse(Utility.Attribute(node, "priority"));
        if (Utility.HasAttribute(node, "interrupt"))
        {
            interrupt = bool.Parse(Utility.Attribute(node, "interrupt"));
        }

        XMLNodeList list = node.GetNodeList("group");
        foreach (XMLNode child in list)
        {
            DataAIGroup group = new DataAIGroup();
            if (group.Load(child) == false)
                continue;
            ai_group_list.Add(group);
        }
        return true;
    }

    /// <summary>
    /// Returns null and logs when either actor is null, when either has no RoleController, or when
    /// no group can be chosen. Only on success is actor.CurExeAIState replaced.
    /// </summary>
    public ExeAIState CreateAIExecute(GameActor actor, GameActor target)
    {
        if (actor == null || target == null)
        {
            Debug.LogError("actor=" + actor + " target=" + target);
            return null;
        }
        RoleController self = GameWorld.GlobalBattleManager.GetAcotrGameObject(actor);
        if (self == null)
        {
            Debug.LogError("self Name=" + actor.GetName() + " RoleType=" + actor.RoleType);
            return null;
        }
        RoleController get_target = GameWorld.GlobalBattleManager.GetAcotrGameObject(target);
        if (get_target == null)
        {
            Debug.LogError("数据层有这个角色但是视觉层找不到？ 名称=" + target.GetName() + " 类型=" + target.RoleType);
            return null;
        }
        DataAIGroup ai_group = SelectAIGroup();
        if (ai_group == null)
        {
            Debug.LogError("state=" + this.type + " ai_group_list=" + ai_group_list.Count);
            return null;
        }
        ExeAIState exe_ai_state = new ExeAIState(this);
        exe_ai_state.Init(ai_group, self, get_target);
        actor.CurExeAIState = exe_ai_state;
        return exe_ai_state;
    }

    /// <summary>
    /// Rolls 0..99 and walks the running weight totals. Example: weights 30, 50 and 20 with a roll
    /// of 45 give totals 30 then 80, and 80 &gt; 45 picks the second group. If the weights add up
    /// to less than 100 and the roll lands past them, the method logs and falls back to the first
    /// group; an empty list gives null.
    /// </summary>
    private DataAIGroup SelectAIGroup()
    {
        int select = UnityEngine.Random.Range(0, 100);
        int count = 0;
        for (int i = 0; i < ai_group_list.Count; ++i)
        {
            DataAIGroup group = ai_group_list[i];
            count += group.random;
            if (count > select)
            {
                return group;
            }
        }
        Debug.LogError("AIGroup随机数不到100，找K哥纠正");
        return ai_group_list.Count > 0 ? ai_group_list[0] : null;
    }
}

/// <summary>
/// 受击
/// </summary>
public class DataAIStateHurt : DataAIState
{
    /// <summary>
    /// 概率
    /// </summary>
    public int precent;

    public DataAIStateHurt()
    {

    }

    public override bool Load(XMLNode node)
    {
        precent = int.Parse(Utility.Attribute(node, "precent"));
        base.Load(node);
        return true;
    }

    //-- 调试用
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("<State");
        sb.Append(" type=" + type);
        sb.Append(" priority=" + priority);
        sb.Append(" precent=" + precent);
        sb.AppendLine(">");
        return sb.ToString();
    }

    /// <summary>
    /// data is assigned before any return, as out requires, but its target is filled only when the
    /// trigger fires.
    /// </summary>
    public override bool CheckTrigger(GameActor actor, out CreateAIStateData data)
    {
        data = new CreateAIStateData();
        if (!actor.IsHurtState(precent))
        {
            return false;
        }
        //-- 因为这时攻击者还在 所以必须是实时创建
        data.target = actor.HurtAttacker;
        //-- 触发了一次就把hurt状态重置一次，防止其他线程同时创建多个Hurt状态
        actor.ClearHurtState();
        return true;
    }
}
