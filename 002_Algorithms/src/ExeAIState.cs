/*
 * Executes one triggered AI state. Init turns the group's order data into a queue of ExeAIOrder
 * objects, and Logic ticks only the head of that queue, removing it once it reports over.
 * Controllers report finished commands through NotifyAIOrderOver, which reaches the head order
 * only when the reported order type matches its own. A 10-second watchdog restarts whenever an
 * order starts or issues a command, and reports the current command as finished if no report
 * arrives. The state is over when the queue is empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class ExeAIState
{
    /// <summary>
    /// Timeout in milliseconds, compared against Utility.CurrentTimeMillis.
    /// </summary>
    private const int Max_Exe_Orde_Time = 10000;

    private DataAIState data_ai_state;

    private RoleController self_ctrl;
    private RoleController target_ctrl;
    private RoleController last_ctrl;

    private List<ExeAIOrder> ai_single_list = new List<ExeAIOrder>(); //AI指令集
    private long single_order_start_time;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="state">AI状态数据</param>
    public ExeAIState(DataAIState state)
    {
        this.data_ai_state = state;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public bool Init(DataAIGroup _ai_group, RoleController _self, RoleController _target)
    {
        // Both controllers are required; with either one missing, no orders are built and the
        // queue stays empty, which IsOver reports as finished.
        if (_self == null || _target == null)
        {
            Debug.LogError("_self=" + _self + " _target=" + _target);
            return false;
        }
        this.self_ctrl = _self;
        this.target_ctrl = _target;

        //构建AI链表
        List<DataAIOrder> lstOrder = _ai_group.ai_order_list;
        for (int i = 0; i < lstOrder.Count; i++)
        {
            ExeAIOrder ai_order = lstOrder[i].CreateExeAIOrder(this);
            this.ai_single_list.Add(ai_order);
        }

        return true;
    }

    /// <summary>
    /// 当前AIState是否执行完
    /// </summary>
    public bool IsOver()
    {
        return (ai_single_list.Count <= 0);
    }

    public void Logic(int deltaTime)
    {
        if (IsOver())
        {
            return;
        }

        ExeAIOrder ai_order = ai_single_list[0];
        ai_order.Logic(deltaTime);

        bool isTimeOut = IsAIOrderTimeOut();
        // On timeout, all AI on the actor is stopped and the head order is told its command
        // finished, so it advances instead of waiting forever. Example: a command started at 5000
        // ms times out on the first tick after 15000 ms.
        if (isTimeOut)
        {
            self_ctrl.StopAllAI();
            NotifyAIOrderOver(ai_order.GetAIOrderType());
        }
        

        if (ai_order.IsOver())
        {
            ai_single_list.RemoveAt(0);
        }
    }

    public void NotifyAIOrderOver(AIOrderType backType)
    {
        if (IsOver())
        {
            return;
        }

        AIOrderType startType = ai_single_list[0].GetAIOrderType();
        if (backType == startType)
        {
            ai_single_list[0].NotifyOver();
        }
        else
        {
            Debug.LogError("AI指令的发起和结束不一致 startType=" + startType + " backType=" + backType);
        }
    }

    public void NotifyAIOrderStart() 
    {
        single_order_start_time = Utility.CurrentTimeMillis;
    }

    private bool IsAIOrderTimeOut()
    {
        return (single_order_start_time + Max_Exe_Orde_Time < Utility.CurrentTimeMillis);
    }

    public bool IsInterrupt() 
    {
        return this.data_ai_state.interrupt; 
    }

    public int GetPriority() 
    { 
        return this.data_ai_state.priority; 
    }

    public RoleController SelfController
    {
        get { return this.self_ctrl;}
    }

    public RoleController TargetController
    {
        get { return this.target_ctrl;}
    }

    public RoleController LastTargetController
    {
        get { return this.last_ctrl; }
        set { this.last_ctrl = value; }
    }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("stateType=" + this.data_ai_state.type + " priority=" + GetPriority() + " count=" + ai_single_list.Count);
        if (ai_single_list.Count > 0)
        {
            sb.Append(" cur_ai=" + ai_single_list[0].GetAIOrderType());
        }
        return sb.ToString();
    }
}
