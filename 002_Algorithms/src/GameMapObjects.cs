/*
 * Holds everything placed on one map: monsters, trigger events and breakable obstacles, read from
 * an "npc<id>" blob by LoadMapObjects and FromBytes. Lookups by id scan a list and return the
 * first match. doEventCheck tests the main player's position against range events and sends at
 * most one area trigger per call. DeleteBrokenMapMark marks an obstacle broken, clears its blocks
 * in the battle's path finder and, for Class_B obstacles, tells the server. GetMonsterAssertIDList
 * turns monster groups into a list of distinct icon ids.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


// NPC(npc, monster, event...)、破坏物(可破坏的物体可移动挡路的物体)
public class GameMapObjects
{
    private int version;
    private int startX;
    private int startY;
    private int startDir;
    /// <summary>
    /// The lists start empty and FromBytes only appends to them, so reading twice into one instance
    /// would duplicate every object.
    /// </summary>
    private List<NpcMonster> monsterList = new List<NpcMonster>();
    private List<NpcEvent> eventList = new List<NpcEvent>();
    private List<NpcEntity> brokenList = new List<NpcEntity>();
    public GameMapObjects()
    {
        
    }

    // 怪物列表
    public List<NpcMonster> MonsterList
    {
        get { return monsterList; }
    }

    /// <summary>
    /// Returns the first monster whose NpcID equals id, skipping null slots; returns null when none
    /// matches.
    /// </summary>
    public NpcMonster GetMonsterById(int id)
    {
        if (monsterList == null)
        {
            return null;
        }
        
        for (int i = 0; i < monsterList.Count; i++)
        {
            NpcMonster ms = monsterList[i];
            if (ms == null) continue;
            if (ms.NpcID == id)
            {
                return ms;
            }
        }
        return null;
    }

    // 事件列表
    public List<NpcEvent> EventList
    {
        get { return eventList; }
    }

    public NpcEvent GetEventById(int id)
    {
        if (eventList == null)
        {
            return null;
        }

        for (int i = 0; i < eventList.Count; i++)
        {
            NpcEvent tg = eventList[i];
            if ( tg == null ) continue;
            if (tg.NpcID == id)
            {
                return tg;
            }
        }

        return null;
    }

    public List<NpcEntity> BrokenList
    {
        get { return brokenList; }
    }

    /// <summary>
    /// Shared by SetBrokenMarkActive and DeleteBrokenMapMark; if two obstacles share an id, only
    /// the first is ever found.
    /// </summary>
    public NpcEntity GetBrokenById( int id )
    {
        if (brokenList == null)
        {
            return null;
        }

        for (int i = 0; i < brokenList.Count; i++)
        {
            NpcEntity entity = brokenList[i];
            if (entity == null) continue;
            if (entity.NpcID == id)
            {
                return entity;
            }
        }
        return null;
    }

    public int StartX
    {
        get { return startX; }
        set { startX = value; }
    }

    public int StartY
    {
        get { return startY; }
        set { startY = value; }
    }

    // 设置npcId对应的破坏物阻挡数据活动性(有阻挡、无阻挡)
    public void SetBrokenMarkActive(int npcId, bool flag)
    {
        NpcEntity entity = GetBrokenById(npcId);
        if (entity == null)
        {
            return;
        }

        entity.SetMarkActive(flag);
    }

    // 销毁(删除)npcId对应的破坏物阻挡数据(无阻挡、主角可穿过)
    public void DeleteBrokenMapMark( int npcId, GameActor actor )
    {
        // Returns early unless the obstacle, the global battle and its path finder all exist, so
        // IsBroken is only set when the blocks can actually be cleared.
        NpcEntity entity = GetBrokenById(npcId);
        if (entity == null)
        {
            return;
        }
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

        entity.IsBroken = true;
        // The path finder takes a list, so the single obstacle is wrapped in a one-element list;
        // false matches the no-block state this method sets up.
        List<NpcEntity> brokeList = new List<NpcEntity>();
        brokeList.Add(entity);
        pathFinder.SetBrokenObjBlockData(brokeList, false);

        // Only obstacles read from the editor section (Class_B) are reported to the server;
        // client-exported ones (Class_A) are cleared locally with no message.
        if (entity.BrokenType == e_type_mapBroken.Class_B)
        {
            // 发送消息 通知服务器 破坏物已破坏
            CClientSendMessage.SendBrokenDestroyed(npcId);
        }
    }

    public void doEventCheck()
    {
        RoleController mainPlayer = GameWorld.GlobalBattleManager.mainPlayer;
        if ( mainPlayer == null )
        {
            return;
        }

        if ( mainPlayer.gameObject == null )
        {
            return;
        }

        // The player's world position is converted to a ServerPoint so it can be compared with the
        // event rectangles read from map data.
        ServerPoint point = new ServerPoint(mainPlayer.gameObject.transform.position);
        for (int i = 0; i < eventList.Count; i++)
        {
            NpcEvent evt = eventList[i];
            if (evt == null) continue;
            // The loop stops at the first hit, so when rectangles overlap only one trigger is sent
            // per call. isRangeTriggerTouch has already marked that event done, so the same area
            // will not fire again.
            if ( evt.isRangeTriggerTouch( point ) )
            {
                CClientSendMessage.SendBattleAreaTrigger(mainPlayer.gameActor, evt.NpcID, point);

                return;
            }
        }
    }

    public List<int> GetMonsterAssertIDList()
    {
        List<int> assertIDList = new List<int>();
        if ( monsterList == null )
        {
            return assertIDList;
        }

        // Used as a set: each icon id is both key and value, so each id appears only once in the
        // result.
        Dictionary<int, int> monsterIDHash = new Dictionary<int, int>();
        for (int i = 0; i < monsterList.Count; i++)
        {
            NpcMonster ms = monsterList[i];
            if (ms == null) continue;
            int monsterGroupID = ms.MonsterGroupID;
            if ( monsterGroupID <= 0 )
            {
                continue;
            }

            // Scans the whole monster group table for every monster, so the cost is monsters times
            // table rows; every row of a matching group contributes its monster.
            foreach (CSVMonster_group csv in CSVMonster_group.CSVDataBase_Monster_groups.Values)
            {
                if (csv.monstergroup != monsterGroupID)
                {
                    continue;
                }

                int monsterID = csv.monterid;

                // 获取怪物配置
                CSVMonster csvMonster = CSVMonster.GetMonster(monsterID, 0);
                // A monster missing from the config table is skipped instead of stopping the whole
                // list.
                if ( csvMonster == null )
                {
                    continue;
                }

                if (!monsterIDHash.ContainsKey(csvMonster.icon))
                {
                    monsterIDHash.Add(csvMonster.icon, csvMonster.icon);
                }
            }
        }

        foreach( int id in monsterIDHash.Values)
        {
            assertIDList.Add(id);
        }

        return assertIDList;
    }

    public void FromBytes(BinaryReader reader)
    {
        version = reader.ReadInt32();
        startX = reader.ReadInt32();
        startY = reader.ReadInt32();
        startDir = reader.ReadInt32();

        // All three counts come before any record, so the layout is header, monsters, events,
        // editor obstacles, then a separate count followed by the client obstacles.
        int npcMonsterNum = reader.ReadInt32();
        int npcEventNum = reader.ReadInt32();
        int npcEntityNum = reader.ReadInt32();

        for (int i = 0; i < npcMonsterNum; i++)
        {
            NpcMonster monster = new NpcMonster();
            monster.FromBytesMonster(reader);
            monsterList.Add(monster);
        }

        for (int i = 0; i < npcEventNum; i++)
        {
            NpcEvent npcEvt = new NpcEvent();
            npcEvt.FromBytesEvent(reader);
            eventList.Add(npcEvt);
        }

        // Mark ids are handed out in reading order from Mark_BrokenStart, editor obstacles first
        // and client ones after. For example, 3 editor and 2 client obstacles get Start to
        // Start+4, and markID ends at Start+5.
        int markID = PathFinder.Mark_BrokenStart;    // 破坏物和阻挡标识
        // usc地编数据(curScene.bw2)里破坏物数据
        for (int i = 0; i < npcEntityNum; i++)
        {
            NpcEntity entity = new NpcEntity(markID++);
            entity.FromBytesEntity(reader);
            if ( entity == null )
            {
                continue;
            }
            brokenList.Add(entity);
        }

        // 客户端地图资源目录里面的 地图配置数据(由脚本导出的)
        int clientDynObjNum = reader.ReadInt32();
        for (int i = 0; i < clientDynObjNum; i++)
        {
            NpcEntity entity = new NpcEntity(markID++);
            entity.FromBytesEntity_Client(reader);
            if (entity == null)
            {
                continue;
            }
            brokenList.Add(entity);
        }

        // This only logs when the range is exceeded; every obstacle read is still kept in
        // brokenList.
        if ( markID > PathFinder.Mark_BrokenEnd )
        {
            // 破坏物的bid太多了, markID <= PathFinder.Mark_BrokenEnd，
            // markID != PathFinder.Mark_BrokenEnd并且i >= npcEntityNum等于不足
            Debug.LogError(" -----------------> 破坏物太多了，markID = " + markID);
        }
    }

    public static GameMapObjects LoadMapObjects(int mapID)
    {
        string strFile = "npc" + mapID;
        // Reads from the same registered-blob table as GameMap, under the name npc<id>.bytes.
        byte[] mapData = GameMap.GetData(strFile + ".bytes");
        if (mapData == null)
        {
            UnityEngine.TextAsset asset = UnityEngine.Resources.Load("mapData/" + strFile) as UnityEngine.TextAsset;
            if (asset == null)
            {
                Debug.LogError("LoadMapObjects asset is null, strFile == " + strFile);
                return null;
            }
            mapData = asset.bytes;
        }

        BinaryReader reader = new BinaryReader(new MemoryStream( mapData ) );
        if (reader == null)
        {
            Debug.LogError("LoadMapObjects reader is null, strFile == " + strFile);
            return null;
        }

        GameMapObjects mapObj = new GameMapObjects();
        mapObj.FromBytes(reader);
        return mapObj;
    }
}
