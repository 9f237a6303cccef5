/*
 * Gathers the data for one client-to-server combo event and turns it into a C2SEvent protocol
 * message. An instance comes from CreateAttackSendData, which sets the fields shared by every
 * event. The AddEvent* methods then record the extra payload for that event type, and ParseData
 * builds the message. ParseData also appends a debug line to an internal StringBuilder that
 * ToString returns. ToString is therefore empty until ParseData runs, and each further ParseData
 * call appends the text again.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/**
 * 发送特效请求协议数据
 */
public class AttackSendData
{
    public AttackSendData() {}
	/// <summary>
    /// 特效事件类型
    /// </summary>
    private ComboEventType eventType;
    /// <summary>
    /// 攻击者
    /// </summary>
    private GameActor atkActor;
    /// <summary>
    /// 使用的技能
    /// </summary>
    private ActorSkill skill;
    /// <summary>
    /// 技能的combo索引
    /// </summary>
    private int comboIndex;
    /// <summary>
    /// 这发特效时候攻击者的位置
    /// </summary>
    private ServerPoint currentPoint;
    /// <summary>
    /// 瞬移目标点
    /// </summary>
    private ServerPoint shiftTargetPoint;
    /// <summary>
    /// 转身事件目标角度
    /// </summary>
    private int endAngle;
    /// <summary>
    /// 粒子发射器ID
    /// </summary>
    private int emitterID;
    /// <summary>
    /// 目标列表
    /// </summary>
    private List<KeyValuePair<GameActor, List<int>>> targetList = new List<KeyValuePair<GameActor, List<int>>>();

    /// <summary>
    /// 调试数据
    /// </summary>
    private StringBuilder sb = new StringBuilder();
    #region 数据录入
    /// <summary>
    /// Factory that logs and returns null when the skill or the attacker is missing, so callers
    /// must check the result. Payload fields start at their defaults: no shift point, angle 0 and
    /// emitter 0.
    /// </summary>
    public static AttackSendData CreateAttackSendData(ComboEventType eventType, ActorSkill skill, int comboIndex, GameActor atkActor, Vector3 curPosition)
    {
        if(skill == null)
        { 
            Debug.LogError("AttackSendData.createAttackSendData() ERROR, skill is null!!!!");
            return null;
        }
        if(atkActor == null)
        {
            Debug.LogError("AttackSendData.createAttackSendData() atkActor is null!!!!!!");
            return null;
        }
        return new AttackSendData 
        { 
            eventType = eventType,
            skill = skill,
            comboIndex = comboIndex,
            atkActor = atkActor,
            currentPoint = new ServerPoint(curPosition)
        };
    }
    /// <summary>
    /// 录入目标调用接口
    /// </summary>
    /// <param name="targetActor"></param>
    /// <param name="partList"></param>
    public void AddEventAttackData(GameActor targetActor, List<GameNpcPart> partList)
    {
        // Only attack events collect targets. A call for any other event type is logged and
        // dropped.
        if(eventType != ComboEventType.attackEvent)
        {
            Debug.LogError("不合规矩的数据录入");
            return;
        }
        #region 保证只有一个需要发送
        // A null target is skipped silently and adds no entry.
        if (targetActor == null)
        {
            return;
        }
        List<int> partIDs = null;
        // Part IDs are gathered only for GameNpc targets with a non-empty part list. In every
        // other case the entry's value stays null. Adding the same actor twice gives two entries.
        if((targetActor is GameNpc) && partList != null && partList.Count > 0)
        {
            partIDs = new List<int>();
            for (int i = 0; i < partList.Count; i++)
            {
                partIDs.Add(partList[i].PartID);
            }
        }
        targetList.Add(new KeyValuePair<GameActor, List<int>>(targetActor, partIDs));
        #endregion
    }
    /// <summary>
    /// 录入某个瞬移目标点(可通用于skillShiftEvent和animShiftEvent)
    /// </summary>
    /// <param name="shiftTargetPosition"></param>
    public void AddEventShiftData(Vector3 shiftTargetPosition)
    {
        // Both shift event types share one stored point, and a later call overwrites an earlier
        // one.
        if(eventType != ComboEventType.animShiftEvent && eventType != ComboEventType.skillShiftEvent)
        {
            Debug.LogError("不合规矩的数据录入");
            return;
        }
        this.shiftTargetPoint = new ServerPoint(shiftTargetPosition);
    }
    /// <summary>
    /// 录入最终角度
    /// </summary>
    /// <param name="_endAngle"></param>
    public void AddEventAngleData(int _endAngle)
    {
        if(eventType != ComboEventType.turnDirEvent)
        {
            Debug.LogError("不合规矩的数据录入");
            return;
        }
        this.endAngle = _endAngle;
    }
    /// <summary>
    /// 录入粒子发射器编号
    /// </summary>
    /// <param name="_emitterID"></param>
    public void AddEventEmitterData(int _emitterID)
    {
        if(eventType != ComboEventType.emitterEvent)
        {
            Debug.LogError("不合规矩的数据录入");
            return;
        }
        this.emitterID = _emitterID;
    }
    #endregion
    /// <summary>
    /// 解析成协议
    /// </summary>
    /// <returns></returns>
    public Proto_JavaNet.C2SEvent ParseData()
    {
        // Every event type fills these standard fields; the switch below adds the fields for each
        // type.
        Proto_JavaNet.C2SEvent resp = new Proto_JavaNet.C2SEvent();
        // 标准属性
        resp.roleId = this.atkActor.RoleID;
        resp.point = new Proto_JavaNet.Point();
        resp.point.x = this.currentPoint.x;
        resp.point.y = this.currentPoint.y;
        resp.skillId = this.skill.SkillID;
        resp.comboIndex = this.comboIndex;
        resp.eventType = (int)this.eventType;

        sb.Append("roleID=" + atkActor.RoleID +
            " currentPoint=" + currentPoint +
            " skillID=" + skill.SkillID +
            " comboIndex=" + comboIndex +
            " eventType=" + eventType);
        // 扩展属性
        switch(this.eventType)
        {
            case ComboEventType.attackEvent:
                // One protocol Target is built per recorded entry, in the order the entries were
                // added.
                for (int i = 0; i < targetList.Count; i++)
                {
                    KeyValuePair<GameActor, List<int>> pair = targetList[i];
                    Proto_JavaNet.Target t = new Proto_JavaNet.Target();
                    t.type = pair.Key.RoleType;
                    t.id = pair.Key.RoleID;
                    t.guildId = pair.Key.GuildID;
                    t.groupId = pair.Key.FightGameObj.group_id;
                    // Only the first part ID is sent. For example, parts [3, 7] give partid 3.
                    // With no parts, partid keeps the Target default.
                    if (pair.Value != null && pair.Value.Count > 0)
                    {
                        t.partid = pair.Value[0];
                    }
                    resp.hitTargets.Add(t);
                    sb.Append(" targetID=" + t.id+ " partID="+t.partid);
                }
                break;
            case ComboEventType.animShiftEvent:
            case ComboEventType.skillShiftEvent:
                // Reads shiftTargetPoint, so AddEventShiftData must have run for this event before
                // ParseData.
                Proto_JavaNet.Point point = new Proto_JavaNet.Point();
                point.x = this.shiftTargetPoint.x;
                point.y = this.shiftTargetPoint.y;
                resp.movePoint = point;
                // The logged distance is scaled by 100. For example, positions 1.5 units apart log
                // 150.
                sb.Append(" 目标点=" + shiftTargetPoint+" 距离="+Vector3.Distance(currentPoint.UnityPosition, shiftTargetPoint.UnityPosition) * 100f);
                break;
            // Disappear and status events carry only the standard fields.
            case ComboEventType.disappearEvent:
                break;
            case ComboEventType.statusEvent:
                break;
            case ComboEventType.emitterEvent:
                resp.emitterId = this.emitterID;
                sb.Append(" 发射器ID=" + emitterID);
                break;
            case ComboEventType.turnDirEvent:
                // The value is 0 if AddEventAngleData was never called.
                resp.endAngle = this.endAngle;
                sb.Append(" 最终角度=" + endAngle);
                break;
        }
        return resp;
    }
    public override string ToString()
    {
        return sb.ToString();
    }
}
