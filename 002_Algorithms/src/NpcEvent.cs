/*
 * Describes one trigger event placed on the map and decides when it fires. FromBytesEvent reads
 * its record. isRangeTriggerTouch fires a RANGE event when a point falls inside its rectangle, and
 * isTimeTriggerTouch fires a TIME event once enough time has built up. Either check sets
 * IsTriggerDone, so each event fires at most once until that flag is cleared through its setter.
 */
using System;
using System.Text;
using System.IO;


public class NpcEvent : NpcBase
{
    public int Active_NpcId;
    public int LockTime;
    public int movieID;
    public int SoundID;
    public int dieGroupID;              // group.shp 配置了有哪些npc_event 要死亡

    protected int settingEvent;              // 特殊事件标记

    protected e_type_mapEventTriggerType triggerType;

    protected int triggerRangeX;
    protected int triggerRangeY;
    protected int triggerRangeWidth;
    protected int triggerRangeHeight;

    protected int triggerTime;  // 定时时间

    /// <summary>
    /// Running total of the time passed to isTimeTriggerTouch; nothing in this class resets it.
    /// </summary>
    private int curTime;    // 触发时间

    // 触发组id (触发下一个Event)
    protected int triggerGroup;


    // 本地数据
    private bool isTriggerDone;     // 是否已经触发

    public NpcEvent()
    {        
    }

    public bool IsTriggerDone
    {
        get { return isTriggerDone; }
        set { isTriggerDone = value; }
    }

    public bool isTimeTriggerTouch(int delta_time)
    {
        if (triggerType != e_type_mapEventTriggerType.TIME)
        {
            return false;
        }

        if ( IsTriggerDone )
        {
            return false;
        }

        // Time builds up across calls, and delta_time must use the same unit as triggerTime. For
        // example, a stored 3 becomes 3000, so calls of 1000 fire on the third.
        curTime += delta_time;
        if (curTime >= triggerTime)
        {
            IsTriggerDone = true;
            return true;
        }

        return false;
    }

    // 范围触发
    public bool isRangeTriggerTouch(ServerPoint point)
    {
        if (triggerType != e_type_mapEventTriggerType.RANGE)
        {
            return false;
        }

        if (IsTriggerDone)
        {
            return false;
        }

        // Edges are inclusive: with X 100 and width 50, x values from 100 through 150 match;
        // point.y is tested against the Y range in the same way.
        bool flag = point.x >= triggerRangeX &&
                    point.x <= (triggerRangeX + triggerRangeWidth) &&
                    point.y >= triggerRangeY &&
                    point.y <= (triggerRangeY + triggerRangeHeight);
        if (flag)
        {
            IsTriggerDone = true;
        }

        return flag;
    }

    public override Type GetNPCType()
    {
        return Type.Event;
    }

    public void FromBytesEvent(BinaryReader reader)
    {
        npcId = reader.ReadInt32();
        groupID = reader.ReadInt32();
        Active_NpcId = reader.ReadInt32();
        LockTime = reader.ReadInt32();

        movieID = reader.ReadInt32();
        SoundID = reader.ReadInt32();
        dieGroupID = reader.ReadInt32();

        settingEvent = reader.ReadInt32();

        // The int is cast straight to the enum; a value that is neither RANGE nor TIME makes both
        // trigger checks return false.
        triggerType = (e_type_mapEventTriggerType)reader.ReadInt32();

        triggerRangeX = reader.ReadInt32();
        triggerRangeY = reader.ReadInt32();
        triggerRangeWidth = reader.ReadInt32();
        triggerRangeHeight = reader.ReadInt32();

        // The stored value is multiplied by 1000 here, and isTimeTriggerTouch compares the total
        // against this scaled value.
        triggerTime = reader.ReadInt32() * 1000;

        triggerGroup = reader.ReadInt32();
    }

    public override string ToString()
    {
        StringBuilder info = new StringBuilder();
        info.Append(" npcId=" + npcId);
        info.Append(" groupID=" + groupID);
        info.Append(" Active_NpcId=" + Active_NpcId);
        info.Append(" LockTime=" + LockTime);
        info.Append(" movieID=" + movieID);
        info.Append(" SoundID=" + SoundID);
        info.Append(" dieGroupID=" + dieGroupID);
        info.Append(" settingEvent=" + settingEvent);
        info.Append(" triggerType=" + triggerType);
        info.Append(" triggerRangeX=" + triggerRangeX);
        info.Append(" triggerRangeY=" + triggerRangeY);
        info.Append(" triggerRangeWidth=" + triggerRangeWidth);
        info.Append(" triggerRangeHeight=" + triggerRangeHeight);
        info.Append(" triggerTime=" + triggerTime);    // 定时触发时间
        info.Append(" triggerGroup=" + triggerGroup);   // 仅触发特定组标识

        return info.ToString();
    }
}
