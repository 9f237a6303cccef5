/*
 * Describes one breakable obstacle and the path-finder blocks it owns. It is built with the mark
 * id that GameMapObjects assigns, then filled by one of two readers. FromBytesEntity reads the
 * full editor record and sets Class_B; FromBytesEntity_Client reads a short record of id plus
 * blocks and sets Class_A. SetMarkActive switches the obstacle's mark on or off in the current
 * battle's path finder, and ToString dumps all fields for logs.
 */
using System;
using System.Text;
using System.IO;


// 破坏物
public class NpcEntity : NpcBase
{
    // 打破后改变的阻挡标识(不用必须服务端说了算)
    int m_markID;       // 破坏物和阻挡标识

    protected int monsterID;
    e_type_mapBroken brokenType;
    /// <summary>
    /// Set to true by GameMapObjects.DeleteBrokenMapMark once the blocks have been cleared; nothing
    /// in this class reads it.
    /// </summary>
    bool isBroken;
    

    protected int dieSkillID;
    protected int dieSkillPosX;
    protected int dieSkillPosY;

    protected int rect_angle;
    protected int rect_offsetX;
    protected int rect_offsetY;
    protected int rect_Width;
    protected int rect_Height;
    protected int[] blockList;

    public NpcEntity(int markId) 
    {
        MarkID = markId;
    }

    public e_type_mapBroken BrokenType
    {
        get { return brokenType; }
    }

    public bool IsBroken
    {
        get { return isBroken; }
        set { isBroken = value; }
    }

    public int MonsterID
    {
        get { return monsterID; }
    }

    public int[] BlockList
    {
        get { return blockList; }
    }

    public int MarkID
    {
        get 
        { 
            return m_markID; 
        }
        set
        {
            m_markID = value;
        }
    }

    // 设置阻挡数据活动性(有阻挡、无阻挡)
    public void SetMarkActive( bool flag )
    {
        // Marks below Mark_BrokenStart are not obstacle marks and are left alone;
        // GameMapObjects.FromBytes always assigns ids from Mark_BrokenStart upward.
        if (MarkID < PathFinder.Mark_BrokenStart)
        {
            // 不是破坏物阻塞数据 MarkID可能没有赋值
            return;
        }
        // Returns without effect when there is no battle or path finder, so the call is harmless
        // at any time.
        Battle battle = GameWorld.GlobalBattle;
        if (battle == null)
        {
            return;
        }
        PathFinder pathFinder = battle.MapPathFinder;
        if (pathFinder == null)
        {
            return;
        }

        // 直接修改markID是那个阻挡列表数据
        pathFinder.SetMark(MarkID, flag);
    }

    public override Type GetNPCType()
    {
        return Type.Entity;
    }

    public void FromBytesEntity(BinaryReader reader)
    {
        // Fixed field order: eight ints, five rectangle ints, then a block count and that many
        // ints; a count of 0 gives an empty array. Any change in the data's order shifts every
        // field after it.
        brokenType = e_type_mapBroken.Class_B;

        npcId = reader.ReadInt32();
        posX = reader.ReadInt32();
        posZ = reader.ReadInt32();
        groupID = reader.ReadInt32();
        monsterID = reader.ReadInt32();
        dieSkillID = reader.ReadInt32();
        dieSkillPosX = reader.ReadInt32();
        dieSkillPosY = reader.ReadInt32();

        rect_angle = reader.ReadInt32();
        rect_offsetX = reader.ReadInt32();
        rect_offsetY = reader.ReadInt32();
        rect_Width = reader.ReadInt32();
        rect_Height = reader.ReadInt32();

        int blockLen = reader.ReadInt32();
        blockList = new int[blockLen];
        for (int i = 0; i < blockLen; i++)
        {
            blockList[i] = reader.ReadInt32();
        }
    }

    public void FromBytesEntity_Client(BinaryReader reader)
    {
        // Client records carry only the id and blocks, so position, group, skill and rectangle
        // fields stay at 0.
        brokenType = e_type_mapBroken.Class_A;

        npcId = reader.ReadInt32();

        int blockLen = reader.ReadInt32();
        blockList = new int[blockLen];
        for (int i = 0; i < blockLen; i++)
        {
            blockList[i] = reader.ReadInt32();
        }
    }

    public override string ToString()
    {
        StringBuilder info = new StringBuilder();

        info.Append(" npcId=" + npcId);
        info.Append(" posX=" + posX);
        info.Append(" posZ=" + posZ);
        info.Append(" groupID=" + groupID);
        info.Append(" monsterID=" + monsterID);
        info.Append(" dieSkillID=" + dieSkillID);
        info.Append(" dieSkillPosX=" + dieSkillPosX);
        info.Append(" dieSkillPosY=" + dieSkillPosY);
        info.Append(" rect_angle=" + rect_angle);
        info.Append(" rect_offsetX=" + rect_offsetX);
        info.Append(" rect_offsetY=" + rect_offsetY);
        info.Append(" rect_Width=" + rect_Width);
        info.Append(" rect_Height=" + rect_Height);
        info.Append(" blockList=" + Utility.GetIntArrayStr(blockList));

        return info.ToString();
    }
}
