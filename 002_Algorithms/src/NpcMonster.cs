/*
 * Describes one placed monster. FromBytesMonster reads ten ints in a fixed order, and the
 * properties expose the group, facing and hidden flag. GameMapObjects uses MonsterGroupID to find
 * the monster's config rows.
 */
using System;
using System.Text;
using System.IO;


// 怪物
public class NpcMonster : NpcBase
{
    protected int dir;
    protected int monsterGroupID;
    protected int dieSkillID;
    protected int dieSkillPosX;
    protected int dieSkillPosY;
    protected int settingNpc;
    

    public NpcMonster()
    {
        
    }

    // 是否可见
    public bool isHide
    {
        get 
        {  
            // The flag lives at position 1 of settingNpc, read through Utility.IsBit; the setter
            // writes it back into settingNpc through Utility.SetBit.
            return Utility.IsBit( settingNpc, 1 );
        }
        set
        {
            Utility.SetBit(ref settingNpc, 1, value);
        }
    }

    public ServerAngle Angle
    {
        // dir counts quarter turns: dir 0 gives 0, dir 2 gives 180 and dir 3 gives 270.
        get { return new ServerAngle(dir * 90); }
    }

    public int MonsterGroupID
    {
        get { return monsterGroupID; }
    }

    public override Type GetNPCType()
    {
        return Type.Monster;
    }

    public void FromBytesMonster(BinaryReader reader)
    {
        npcId = reader.ReadInt32();
        posX = reader.ReadInt32();
        posZ = reader.ReadInt32();
        dir = reader.ReadInt32();
        groupID = reader.ReadInt32();
        monsterGroupID = reader.ReadInt32();
        dieSkillID = reader.ReadInt32();
        dieSkillPosX = reader.ReadInt32();
        dieSkillPosY = reader.ReadInt32();
        settingNpc = reader.ReadInt32();
    }

    public override string ToString()
    {
        StringBuilder info = new StringBuilder();
        
        info.Append(" npcID=" + npcId);
        info.Append(" posX=" + posX);
        info.Append(" posZ=" + posZ);
        info.Append(" dir=" + dir);
        info.Append(" groupID=" + groupID);
        info.Append(" monsterGroupID=" + monsterGroupID);
        info.Append(" dieSkillID=" + dieSkillID);
        info.Append(" dieSkillPosX=" + dieSkillPosX);
        info.Append(" dieSkillPosY=" + dieSkillPosY);
        info.Append(" settingNpc=" + settingNpc);

        return info.ToString();
    }
}
