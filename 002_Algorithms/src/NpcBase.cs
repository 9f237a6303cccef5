/*
 * Base for placed map objects: it holds the id, group id and position fields that each subclass's
 * reader fills. GetNPCType lets callers tell monster, event and obstacle apart without casting;
 * the base itself reports None.
 */
using System;

// 游戏地图上的静态物(NPC squirt_npc并不是真正的NPC, 而是服务器依赖的其它基础表配置, 客户端不加载这个数据)

// 逻辑交互物：NPC squirt_npc、怪物、事件、破坏物(可破坏的物体可移动挡路的物体)
public class NpcBase
{
    // 地编uscript中squirt_npc和monster 的索引Id
    protected int npcId;
    protected int groupID;                  // monster.shp monster_level.shp 的id一一对应

    // 在服务端dbc > object.shp 的npcId和mapId组成联合主键
    protected int posX;
    protected int posZ;

    public NpcBase()
    {
        
    }

    public int NpcID
    {
        get { return npcId; }
    }

    public int NpcGroupID
    {
        get { return groupID; }
    }

    // 服务端读取场景mapid_jihe描述文件获取出生点位置并广播给客户端，客户端地图资源果目录里的地图配置数（monster.shp/squirt_npc.shp/object.shp）只起到功能描述作用
    public int PosX
    {
        get { return posX; }
    }

    public int PosZ
    {
        get { return posZ; }
    }

    public enum Type
    {
        None,
        Monster,
        Event,
        Entity,
    }
    public virtual Type GetNPCType()
    {
        return Type.None;
    }
}
