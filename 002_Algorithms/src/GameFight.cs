/*
 * Holds one fighter's battle state: a camp id, four status ailments each with a flag and an end
 * time, stiffness, super armour, invincibility, a breathless flag and a list of buffs. Stiffness,
 * super armour and invincibility are checked on read by comparing their end time with the current
 * time. Ailment flags stay set until DoUpdateBattle sees their end time has passed. DoUpdateBattle
 * also advances buffs and drops those that are over. Init returns the state to a blank fight but
 * leaves group_id and IsPlayOpenAni as they were.
 */
using System.Collections.Generic;

/// <summary>
/// 角色在战斗中的状态: 阵营, 异常状态(冰冻 灼烧 中毒 麻痹)及其结束时间, 僵直, 霸体, 无敌, 喘气, buff
/// 时间都是Utility.CurrentTimeMillis的毫秒时刻
/// </summary>
public class GameFight
{
    public int group_id;
    /// <summary>
    /// 登场时播放开场动作
    /// </summary>
    public bool IsPlayOpenAni;
    /// <summary>
    /// MP不足喘气中
    /// </summary>
    public bool IsGasp;

    public bool IsFrozen;
    public bool IsBurning;
    public bool IsPosion;
    public bool IsParalysis;
    public long time_forzen;
    public long time_burning;
    public long time_posion;
    public long time_paralysis;

    /// <summary>
    /// Stiffness has a kind and an absolute end time; IsStiff reads only the time, so StopStiff
    /// ends it without changing the kind.
    /// </summary>
    public e_type_stiff stiff_type = e_type_stiff.None;
    public long time_stiff;

    /// <summary>
    /// Super armour and invincibility end times are written only by SetStateByComboTime and cleared
    /// by Init.
    /// </summary>
    private long time_body;
    private long time_invin;

    private List<Buff> buffList = new List<Buff>();

    public GameFight()
    {
    }

    /// <summary>
    /// 僵直中
    /// </summary>
    public bool IsStiff
    {
        get { return time_stiff > Utility.CurrentTimeMillis; }
    }

    /// <summary>
    /// 霸体中
    /// </summary>
    public bool IsBody
    {
        get { return time_body > Utility.CurrentTimeMillis; }
    }

    /// <summary>
    /// 无敌中
    /// </summary>
    public bool IsInvin
    {
        get { return time_invin > Utility.CurrentTimeMillis; }
    }

    public void Init()
    {
        IsGasp = false;
        IsFrozen = false;
        IsBurning = false;
        IsPosion = false;
        IsParalysis = false;
        time_forzen = 0;
        time_burning = 0;
        time_posion = 0;
        time_paralysis = 0;
        stiff_type = e_type_stiff.None;
        time_stiff = 0;
        time_body = 0;
        time_invin = 0;
        buffList.Clear();
    }

    /// <summary>
    /// 剩余的僵直时间(毫秒)
    /// </summary>
    public int RemainStiffTime()
    {
        // The time left can be negative once stiffness ends, so it is clamped to 0; a stiffness
        // ending at 12300 read at 12000 gives 300.
        long _Remain = time_stiff - Utility.CurrentTimeMillis;
        return _Remain > 0 ? (int)_Remain : 0;
    }

    public void StopStiff()
    {
        time_stiff = 0;
    }

    /// <summary>
    /// 连招的状态事件: 从现在起霸体stoicTime毫秒, 无敌invincibleTime毫秒
    /// </summary>
    public void SetStateByComboTime(int stoicTime, int invincibleTime)
    {
        // One shared "now" gives both windows the same start; 10000 with (500, 200) gives super
        // armour until 10500 and invincibility until 10200. Each call replaces the earlier ends
        // rather than extending them, and 0 ends a state at once.
        long _Now = Utility.CurrentTimeMillis;
        time_body = _Now + stoicTime;
        time_invin = _Now + invincibleTime;
    }

    public void AddBuff(Buff buff)
    {
        buffList.Add(buff);
    }

    /// <summary>
    /// buff类的加成总值
    /// </summary>
    public int GetBuffValue(e_type_buff type)
    {
        // Each buff adds its own share for the asked type and the shares are summed; no buffs
        // gives 0.
        int _Value = 0;
        for (int i = 0; i < buffList.Count; i++)
        {
            _Value += buffList[i].GetValue(type);
        }
        return _Value;
    }

    /// <summary>
    /// 战斗中每帧更新: buff计时, 到时的异常状态结束
    /// </summary>
    public void DoUpdateBattle(int deltaTime)
    {
        // Walking backwards lets RemoveAt drop a finished buff without skipping the one after it.
        for (int i = buffList.Count - 1; i >= 0; i--)
        {
            buffList[i].Update(deltaTime);
            if (buffList[i].Over())
            {
                buffList.RemoveAt(i);
            }
        }

        // An ailment flag can stay true past its end time until this check runs, so readers of
        // IsFrozen and the others may see it up to one update late.
        long _Now = Utility.CurrentTimeMillis;
        if (IsFrozen && _Now >= time_forzen)
        {
            IsFrozen = false;
        }
        if (IsBurning && _Now >= time_burning)
        {
            IsBurning = false;
        }
        if (IsPosion && _Now >= time_posion)
        {
            IsPosion = false;
        }
        if (IsParalysis && _Now >= time_paralysis)
        {
            IsParalysis = false;
        }
    }
}
