/*
 * Turns a list of protocol fight results into one AttackHandleData holding one TargetEffectResult
 * per entry, in the same order.
 */
using System.Collections.Generic;

/**
 * 攻击命中数据: 一次伤害通知里每个目标的结果
 */
public class AttackHandleData
{
    public AttackHandleData(){}

    private List<TargetEffectResult> targetEffectResult = new List<TargetEffectResult>();

    #region 提供属性
    public List<TargetEffectResult> GetTargetEffectResult{ get{ return this.targetEffectResult;} }
    #endregion

    /// <summary>
    /// 协议解析
    /// </summary>
    public static AttackHandleData parseProtoData_java(List<Proto_JavaNet.FightViewObj> data)
    {
        AttackHandleData _data = new AttackHandleData();
        // A null list gives an empty result, never null, so callers can always iterate.
        if (data == null)
        {
            return _data;
        }
        for (int i = 0; i < data.Count; i++)
        {
            _data.targetEffectResult.Add(TargetEffectResult.parseProtoData_java(data[i]));
        }
        return _data;
    }
}
