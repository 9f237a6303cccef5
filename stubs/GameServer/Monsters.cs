// Stand-in for the game's servers: the monsters of a battle, which the server plays online (the clients load no monster
// AI then): each walks to the nearest hero where the server last saw it and uses its skill once the skill reaches it.
// The host's client judges the skill's hit and sends it (BATTLE_EVENT).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Proto_JavaNet;
using UnityEngine;

namespace GameServer
{
    public partial class Server
    {
        const int MONSTER_TICK_MS = 100;

        /// <summary>
        /// A monster's walk (the path it was sent) and the time its skill keeps it busy.
        /// </summary>
        class MonsterMind
        {
            public readonly Queue<Vector3> Path = new Queue<Vector3>();
            public Vector3 Goal;
            public DateTime BusyUntil;
        }

        /// <summary>
        /// The room's monsters act each tick until the battle ends or its players have left.
        /// </summary>
        void RunMonsters(Room iRoom)
        {
            PathFinder finder = LoadPathFinder(iRoom.Mission.Int("map"));
            Dictionary<FightObj, MonsterMind> minds = new Dictionary<FightObj, MonsterMind>();
            Task.Run(async () =>
            {
                while (true)
                {
                    await Task.Delay(MONSTER_TICK_MS);
                    lock (mLock)
                    {
                        if (iRoom.Ended || iRoom.Members.Count == 0)
                            return;
                        foreach (FightObj monster in iRoom.Fighters.Where(f => f.target.type == ACTOR_TYPE.TYPE_NPC && f.curHp > 0))
                        {
                            MonsterMind mind;
                            if (!minds.TryGetValue(monster, out mind))
                                minds[monster] = mind = new MonsterMind();
                            StepMonster(iRoom, monster, mind, finder);
                        }
                    }
                }
            });
        }

        void StepMonster(Room iRoom, FightObj iMonster, MonsterMind iMind, PathFinder iFinder)
        {
            Row skill = MonsterSkill(iMonster);
            Vector3 at = Position(iMonster);
            FightObj hero = iRoom.Fighters.Where(f => f.target.type == ACTOR_TYPE.TYPE_PLAYER && f.curHp > 0)
                .OrderBy(f => Vector3.Distance(Position(f), at)).FirstOrDefault();
            if (skill == null || hero == null || DateTime.Now < iMind.BusyUntil)
                return;
            Vector3 to = Position(hero);
            if (Reaches(skill, Vector3.Distance(at, to)))
            {
                iMind.Path.Clear();
                if (to != at)
                    iMonster.posFace = new ServerAngle(Quaternion.LookRotation(to - at)).angle;
                iRoom.Send(CmdCode.BATTLE_SKILL, new S2CSkillNotify { target = iMonster.target, skillId = skill.Int("skillid"), skillLv = skill.Int("level"),
                    point = new Point { x = iMonster.px, y = iMonster.py }, angle = iMonster.posFace });
                Row combo = mTables.Find("skill_combosetting", "id", skill.Int("combo_id"));
                iMind.BusyUntil = DateTime.Now.AddMilliseconds((combo == null ? 0 : combo.Int("combo_time")) + skill.Int("pub_cooldown"));
                return;
            }
            if (iMind.Path.Count == 0 || Vector3.Distance(iMind.Goal, to) > 1f)
            {
                Queue<Vector3> path = new Queue<Vector3>();
                if (iFinder == null || !iFinder.FindPath(at, to, ref path, true))
                    path = new Queue<Vector3>(new[] { to });
                iMind.Goal = to;
                iMind.Path.Clear();
                S2CMoveNotify move = new S2CMoveNotify { target = iMonster.target };
                foreach (Vector3 point in path)
                {
                    iMind.Path.Enqueue(point);
                    ServerPoint way = new ServerPoint(point);
                    move.way.Add(new Point { x = way.x, y = way.y });
                }
                iRoom.Send(CmdCode.BATTLE_MOVE, move);
            }
            for (float step = iMonster.moveSpeed / 100f * MONSTER_TICK_MS / 1000f; step > 0 && iMind.Path.Count > 0; )
            {
                Vector3 next = iMind.Path.Peek();
                float distance = Vector3.Distance(at, next);
                at = distance <= step ? iMind.Path.Dequeue() : at + (next - at) / distance * step;
                step -= distance;
            }
            ServerPoint now = new ServerPoint(at);
            iMonster.px = now.x;
            iMonster.py = now.y;
        }

        static Vector3 Position(FightObj iFighter)
        {
            return new ServerPoint(iFighter.px, iFighter.py).UnityPosition;
        }

        /// <summary>
        /// Whether an attack of the skill reaches a target that far straight ahead (the client's own range test).
        /// </summary>
        bool Reaches(Row iSkill, float iDistance)
        {
            foreach (Row attack in mTables.FindAll("skill_combo", "combo_id", iSkill.Int("combo_id")))
            {
                ComboEventAttack ranges = new ComboEventAttack();
                ranges.ParseAttackData(attack.Text("stratk_ranges"));
                foreach (ModelCollider range in ranges.attackRangeList)
                {
                    if (range.IsHit(Quaternion.Inverse(Quaternion.AngleAxis(range.startAngle, Vector3.up)) * (new Vector3(0, 0, iDistance) - range.offset)))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The skill the monster's AI file (ai/ai_{ai_name}) uses, at level 1.
        /// </summary>
        Row MonsterSkill(FightObj iMonster)
        {
            Row monster = mTables.FindAll("monster", "monsterid", iMonster.tableId).Find(r => r.Int("part_id") == 0);
            string file = monster == null ? null : mTables.FileOf("ai", "ai_" + monster.Int("ai_name"));
            XElement order = file == null ? null : XDocument.Load(file).Descendants("ai")
                .FirstOrDefault(e => (string)e.Attribute("type") == ((int)AIOrderType.Skill).ToString() && e.Attribute("skillID") != null);
            return order == null ? null : SkillRow((int)order.Attribute("skillID"), 1);
        }

        /// <summary>
        /// The map's walkable cells and obstacles, read by the client's own readers from mapData/map{map}.
        /// </summary>
        PathFinder LoadPathFinder(int iMapId)
        {
            string file = mTables.FileOf("mapData", "map" + iMapId);
            if (file == null)
                return null;
            GameMap map = new GameMap(iMapId);
            map.FromBytes(new BinaryReader(new MemoryStream(File.ReadAllBytes(file))));
            PathFinder finder = new PathFinder(map);
            GameMapObjects objects = LoadMap(iMapId);
            if (objects != null)
                finder.SetBrokenObjBlockData(objects.BrokenList, true);
            return finder;
        }
    }
}
