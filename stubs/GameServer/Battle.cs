// Stand-in for the game's servers: missions, battle rooms (load, start, skills relayed, damage, end) and hunting.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Proto_JavaNet;

namespace GameServer
{
    public partial class Server
    {
        const int MONSTER_ID_START = 10001;
        const int LOAD_TIME_MS = 1000;   // the players' time to load the map before the battle starts
        static readonly Dictionary<int, e_type_buff> sPowerBuffs = new Dictionary<int, e_type_buff>
        {
            { 120, e_type_buff.buffType_add_atk }, { 122, e_type_buff.buffType_add_def },
            { 124, e_type_buff.buffType_add_critical_per }, { 126, e_type_buff.buffType_add_toughness },
        };
        readonly Dictionary<FightObj, (e_type_buff type, int value, DateTime until)> mBuffs = new Dictionary<FightObj, (e_type_buff, int, DateTime)>();

        void RegisterBattle()
        {
            On<C2STaskList>(CmdCode.TASK_LIST, (a, m) =>
            {
                // As ServerTaskManager: a mission is listed when its show condition holds, can be accepted when its two others do
                // and it has tries left (total_times, what the raid screen counts down).
                S2CTaskList reply = new S2CTaskList();
                foreach (Row row in mTables.Rows("mission").Where(r => MissionCondition(a, r, "show_type1", 1)))
                {
                    TaskObj task = TaskOf(a, row.Int("pointsid"));
                    task.isCanAccepted = task.finishedTimes < row.Int("total_times")
                        && MissionCondition(a, row, "req_type2", 2) && MissionCondition(a, row, "req_type3", 3);
                    reply.tasks.Add(task);
                }
                a.Send(CmdCode.TASK_LIST, reply);
            });
            On<C2SEnterRoom>(CmdCode.BATTLE_ENTER_ROOM, (a, m) =>
            {
                Row mission = mTables.Find("mission", "pointsid", m.taskId);
                string error = mission != null && TaskOf(a, m.taskId).finishedTimes >= mission.Int("total_times") ? "剩余次数不足" : null;
                if (a.Refused(CmdCode.BATTLE_ENTER_ROOM, error))
                    return;
                EnterRoom(a, m.taskId, Battle.BattleType.Raid, CmdCode.BATTLE_ENTER_ROOM, a.FightHeroes);
            });
            On<C2SBattleLeave>(CmdCode.BATTLE_LEAVE, (a, m) =>
            {
                LeaveRoom(a);
                a.Send(CmdCode.BATTLE_LEAVE, new S2CBattleLeave());
            });
            OnRoom<C2SEmptyMessage>(CmdCode.BATTLE_BATTLE_SYNC, (a, room, m) =>
            {
                if (!room.Ended && room.LeftMs <= 0)
                    EndBattle(room, false);
                S2CBattleSync sync = new S2CBattleSync { serverTime = DateTimeOffset.Now.ToUnixTimeMilliseconds(), battleLeftTime = Math.Max(0, room.LeftMs) };
                foreach (FightObj fighter in room.Fighters)
                    sync.roles.Add(new FightObj { target = fighter.target, maxHp = fighter.maxHp, curHp = fighter.curHp, isPlayOpenAni = false });
                a.Send(CmdCode.BATTLE_BATTLE_SYNC, sync);
            });
            OnRoom<C2SEvent>(CmdCode.BATTLE_EVENT, (a, room, m) =>
            {
                FightObj attacker = Fighter(room, a, m.roleId);
                if (room.Ended || attacker == null || attacker.curHp <= 0 || m.eventType != (int)ComboEventType.attackEvent)
                    return;
                Seen(attacker, m.point);
                S2CAnimationDamageNotify notify = new S2CAnimationDamageNotify();
                foreach (Target hit in m.hitTargets)
                {
                    FightObj target = room.Find(hit);
                    if (target == null || target.curHp <= 0)
                        continue;
                    int damage = Math.Min(target.curHp, Math.Max(ServerBattleManager.MIN_DAMAGE, Stat(attacker, "atk") + Buff(attacker, e_type_buff.buffType_add_atk)
                        - Stat(target, "def") - Buff(target, e_type_buff.buffType_add_def)));
                    target.curHp -= damage;
                    PartObj part = target.parts.Find(p => p.partId == hit.partid);
                    if (part != null)
                        part.hp = Math.Max(0, part.hp - damage);
                    if (attacker.target.type == ACTOR_TYPE.TYPE_PLAYER)
                        room.Damage = Math.Max(room.Damage, damage);
                    notify.fightViewObjs.Add(new FightViewObj { target = hit, attacker = attacker.target, hpChange = -damage, critical = false, isDead = target.curHp <= 0,
                        skill = attacker.skills.Find(s => s.modelId == m.skillId) ?? new HeroSkill { modelId = m.skillId, level = 1, level2 = 0 }, comboIndex = m.comboIndex });
                }
                if (notify.fightViewObjs.Count == 0)
                    return;
                room.Send(CmdCode.BATTLE_DAMAGE_ANIMATION, notify);
                List<FightObj> npcs = room.Fighters.Where(f => f.target.type == ACTOR_TYPE.TYPE_NPC).ToList();
                if (npcs.Count > 0 && npcs.All(f => f.curHp <= 0))
                    EndBattle(room, true);
                else if (room.Fighters.Where(f => f.target.type == ACTOR_TYPE.TYPE_PLAYER).All(f => f.curHp <= 0))
                    EndBattle(room, false);
            });
            OnRoom<C2SSkill>(CmdCode.BATTLE_SKILL, (a, room, m) =>
            {
                FightObj caster = Fighter(room, a, m.roleId);
                if (caster == null)
                    return;
                HeroSkill skill = caster.skills.Find(s => s.modelId == m.skillId);
                room.Send(CmdCode.BATTLE_SKILL, new S2CSkillNotify { target = caster.target, skillId = m.skillId, skillLv = skill == null ? 1 : skill.level,
                    point = m.point, angle = m.angle }, a);
                Seen(caster, m.point);
                Row row = SkillRow(m.skillId, skill == null ? 1 : skill.level);
                e_type_buff buff;
                if (row != null && sPowerBuffs.TryGetValue(row.Int("power1"), out buff))
                {
                    mBuffs[caster] = (buff, row.Int("power_value1"), DateTime.Now.AddMilliseconds(row.Int("cooldown")));
                    room.Send(CmdCode.BATTLE_BUFF, new S2CBuff { target = caster.target, attacker = caster.target, buffType = (int)buff,
                        duration = row.Int("cooldown"), speed = row.Int("power_value1") });
                }
            });
            OnRoom<C2SStiffSync>(CmdCode.BATTLE_STIFF_SYNC, (a, room, m) =>
            {
                FightObj fighter = Fighter(room, a, m.roleId);
                if (fighter == null || m.point == null)
                    return;
                fighter.px = m.point.x;
                fighter.py = m.point.y;
                room.Send(CmdCode.BATTLE_STIFF_SYNC, new S2CStiffSyncNotify { target = fighter.target, point = m.point, angle = m.angle,
                    statusStiff = (int)StiffType.NULL, stiffTime = 0 }, a);
            });
            OnRoom<C2SAreaTriggle>(CmdCode.BATTLE_AREA_TRIGGER, (a, room, m) =>
            {
                room.Send(CmdCode.BATTLE_TRIGGLE, new S2CBattleTriggle { triggleId = m.triggleId });
            });
            // The clients clear a destroyed obstacle themselves: nothing to answer.
            OnRoom<C2SDestructionBroken>(CmdCode.BATTLE_DESTRUCTION_BROKEN, (a, room, m) => { });
            On<C2SEnterHunting>(CmdCode.ENTER_HUNT_TASK, (a, m) =>
            {
                S2CEnterHunting reply = new S2CEnterHunting { taskNum = a.HuntDone, resetTime = (int)(DateTime.Today.AddDays(1) - DateTime.Now).TotalSeconds,
                    huntingPointInfo = a.Hunt ?? new HuntingPointInfo() };
                // the heroes of the guild's last hunt; the fight team until it has chosen them
                reply.heroIds.AddRange(a.HuntHeroes.Count > 0 ? a.HuntHeroes : a.FightHeroes.Where(id => id > 0).ToList());
                a.Send(CmdCode.ENTER_HUNT_TASK, reply);
            });
            On<C2SProbeHunting>(CmdCode.PROBE_HUNT_TASK, (a, m) =>
            {
                List<Row> points = mTables.Rows("mission_hunt").Where(r => r.Int("minlevel") <= a.Guild.level
                    && (r.Int("maxlevel") <= 0 || a.Guild.level <= r.Int("maxlevel"))).ToList();
                if (points.Count == 0)
                {
                    a.Fail(CmdCode.PROBE_HUNT_TASK, "没有可探索的地点");
                    return;
                }
                Row point = points[mRandom.Next(points.Count)];
                a.Hunt = new HuntingPointInfo { money = 0, huntPoint = point.Int("position"),
                    huntType = mRandom.Next((int)MissionHuntData.Hunt_Type.cheat, (int)MissionHuntData.Hunt_Type.boss + 1) };
                a.HuntMission = point.Int("points");
                a.Send(CmdCode.PROBE_HUNT_TASK, new S2CProbeHunting { huntingPointInfo = a.Hunt });
            });
            OnHunt<C2SPkHuntBoss>(CmdCode.PK_HUNT_BOSS, MissionHuntData.Hunt_Type.boss, (a, m) =>
            {
                a.HuntHeroes.Clear();
                a.HuntHeroes.AddRange(m.heroIds);
                a.Ok(CmdCode.PK_HUNT_BOSS);
                EnterRoom(a, a.HuntMission, Battle.BattleType.Hunting, CmdCode.BATTLE_ENTER_BATTLE, m.heroIds.ToArray());
            });
            OnHunt<C2SOpenHuntChests>(CmdCode.OPEN_HUNT_CHESTS, MissionHuntData.Hunt_Type.cheat, (a, m) =>
            {
                a.Ok(CmdCode.OPEN_HUNT_CHESTS);
            });
            OnHunt<C2SReceiveHuntChests>(CmdCode.RECEIVE_HUNT_CHESTS, MissionHuntData.Hunt_Type.cheat, (a, m) =>
            {
                a.Ok(CmdCode.RECEIVE_HUNT_CHESTS);
                HuntDone(a);
            });
        }

        /// <summary>
        /// A handler for a request of a player in a battle; without one it is ignored.
        /// </summary>
        void OnRoom<T>(CmdCode iCmd, Action<Account, Room, T> iHandler)
        {
            On<T>(iCmd, (a, m) =>
            {
                if (a.Room != null)
                    iHandler(a, a.Room, m);
            });
        }

        /// <summary>
        /// A handler for a request about the hunting point found, which must be of the type.
        /// </summary>
        void OnHunt<T>(CmdCode iCmd, MissionHuntData.Hunt_Type iType, Action<Account, T> iHandler)
        {
            On<T>(iCmd, (a, m) =>
            {
                if (a.Hunt == null || a.Hunt.huntType != (int)iType)
                {
                    a.Fail(iCmd, "没有这个探宝点");
                    return;
                }
                iHandler(a, m);
            });
        }

        TaskObj TaskOf(Account iAccount, int iPointsId)
        {
            TaskObj task;
            if (!iAccount.Tasks.TryGetValue(iPointsId, out task))
                iAccount.Tasks[iPointsId] = task = new TaskObj { pointsid = iPointsId, isCanAccepted = true };
            return task;
        }

        void HuntDone(Account iAccount)
        {
            iAccount.Hunt = null;
            iAccount.HuntDone++;
            iAccount.Send(CmdCode.HUNT_UPDATE, new S2CHuntUpdate { isFinish = true, taskNum = iAccount.HuntDone });
        }

        /// <summary>
        /// A battle of a mission: the player's heroes (a team captain brings the whole team, each member with
        /// its fight heroes) and the monsters of the mission's map. The battle starts when the players have had
        /// time to load it.
        /// </summary>
        void EnterRoom(Account iAccount, int iTaskId, Battle.BattleType iType, CmdCode iCmd, int[] iHeroIds)
        {
            Row mission = mTables.Find("mission", "pointsid", iTaskId);
            if (mission == null)
            {
                iAccount.Fail(iCmd, "没有这个关卡: " + iTaskId);
                return;
            }
            Room room = new Room { TaskId = iTaskId, BattleType = (int)iType, Mission = mission, Host = iAccount };
            GameMapObjects map = LoadMap(mission.Int("map"));
            Point start = new Point { x = map == null ? 0 : map.StartX, y = map == null ? 0 : map.StartY };
            List<Account> members = iAccount.Team != null && iAccount.Team.Captain == iAccount ? iAccount.Team.Members.ToList() : new List<Account> { iAccount };
            foreach (Account member in members)
            {
                LeaveRoom(member);
                member.Room = room;
                room.Members.Add(member);
                foreach (int heroId in member == iAccount ? iHeroIds : member.FightHeroes)
                {
                    Hero hero = member.Hero(heroId);
                    if (hero != null)
                        room.Fighters.Add(HeroFighter(member, hero, start));
                }
            }
            if (map != null)
                AddMonsters(room, map);
            BattleData data = new BattleData { taskId = iTaskId, battleType = (int)iType, publicDataSender = iAccount.Id, battleLeftTime = room.LeftMs,
                isTeam = members.Count > 1 };
            data.fightObjs.AddRange(room.Fighters);
            foreach (Account member in members)
            {
                if (member == iAccount && iCmd == CmdCode.BATTLE_ENTER_ROOM)
                    member.Send(CmdCode.BATTLE_ENTER_ROOM, new S2CEnterRoomNotify { battleData = data });
                else
                    member.Send(CmdCode.BATTLE_ENTER_BATTLE, new S2CEnterBattleNotify { battleData = data });
            }
            System.Threading.Tasks.Task.Delay(LOAD_TIME_MS).ContinueWith(t =>
            {
                lock (mLock)
                {
                    if (room.Ended || room.Members.Count == 0)
                        return;
                    S2CBattleLoadFinishNotify load = new S2CBattleLoadFinishNotify();
                    load.roleId.AddRange(room.Fighters.Where(f => f.target.type == ACTOR_TYPE.TYPE_PLAYER).Select(f => f.target.id));
                    room.Send(CmdCode.BATTLE_LOAD, load);
                    room.Send(CmdCode.BATTLE_START, new S2CBattleStartNotify());
                    room.Start = DateTime.Now;
                    RunMonsters(room);
                }
            });
        }

        /// <summary>
        /// The map's monsters and start point, read by the client's own reader from mapData/npc{map}.
        /// </summary>
        GameMapObjects LoadMap(int iMapId)
        {
            string file = mTables.FileOf("mapData", "npc" + iMapId);
            if (file == null)
                return null;
            GameMapObjects map = new GameMapObjects();
            map.FromBytes(new BinaryReader(new MemoryStream(File.ReadAllBytes(file))));
            return map;
        }

        void AddMonsters(Room iRoom, GameMapObjects iMap)
        {
            int id = MONSTER_ID_START;
            foreach (NpcMonster npc in iMap.MonsterList)
            {
                foreach (Row member in mTables.FindAll("monster_group", "monstergroup", npc.MonsterGroupID))
                {
                    List<Row> rows = mTables.FindAll("monster", "monsterid", member.Int("monterid"));
                    Row body = rows.Find(r => r.Int("part_id") == 0);
                    if (body == null)
                        continue;
                    FightObj monster = new FightObj { target = NewTarget(ACTOR_TYPE.TYPE_NPC, id++, 0, 2), tableId = body.Int("monsterid"), level = body.Int("level"),
                        px = npc.PosX, py = npc.PosZ, posFace = npc.Angle.angle, maxHp = Math.Max(1, body.Int("hpmax")), curHp = Math.Max(1, body.Int("hpmax")),
                        maxMagic = body.Int("mpmax"), curMagic = body.Int("mpmax"), moveSpeed = body.Int("speed"), npcId = npc.NpcID };
                    foreach (Row part in rows.Where(r => r.Int("part_id") > 0))
                        monster.parts.Add(new PartObj { partId = part.Int("part_id"), hp = part.Int("hpmax") });
                    iRoom.Fighters.Add(monster);
                }
            }
        }

        FightObj HeroFighter(Account iAccount, Hero iHero, Point iStart)
        {
            FightObj fighter = new FightObj { target = NewTarget(ACTOR_TYPE.TYPE_PLAYER, iHero.@base.miniId, iAccount.Id, 1), tableId = iHero.@base.tableId,
                level = iHero.@base.level, heroGrade = iHero.@base.grade, px = iStart.x, py = iStart.y, posFace = 0 };
            fighter.maxHp = fighter.curHp = Math.Max(1, Stat(fighter, "hp"));
            fighter.maxMagic = fighter.curMagic = Stat(fighter, "mp");
            Row table = HeroRow(fighter);
            fighter.moveSpeed = table == null ? 0 : table.Int("speed");
            fighter.skills.AddRange(iHero.skills);
            return fighter;
        }

        static Target NewTarget(ACTOR_TYPE iType, int iId, long iGuildId, int iGroup)
        {
            return new Target { type = iType, id = iId, guildId = iGuildId, groupId = iGroup, partid = 0 };
        }

        Row HeroRow(FightObj iFighter)
        {
            return mTables.FindAll("hero", "heroid", iFighter.tableId).Find(r => r.Int("grade") == iFighter.heroGrade);
        }

        /// <summary>
        /// Where a player's client last said a fighter stands (the clients send no walk, only the place of a skill or hit).
        /// </summary>
        static void Seen(FightObj iFighter, Point iPoint)
        {
            if (iPoint == null)
                return;
            iFighter.px = iPoint.x;
            iFighter.py = iPoint.y;
        }

        /// <summary>
        /// What a skill's buff (its power1, a power of the attribute the buff raises) adds to the fighter while it lasts.
        /// </summary>
        int Buff(FightObj iFighter, e_type_buff iType)
        {
            (e_type_buff type, int value, DateTime until) buff;
            return mBuffs.TryGetValue(iFighter, out buff) && buff.type == iType && DateTime.Now < buff.until ? buff.value : 0;
        }

        /// <summary>
        /// A fighter's hp, mp, atk or def: a hero's from the hero table at its level (d100 values), a monster's from the monster table.
        /// </summary>
        int Stat(FightObj iFighter, string iStat)
        {
            if (iFighter.target.type == ACTOR_TYPE.TYPE_PLAYER)
            {
                Row hero = HeroRow(iFighter);
                string value = iStat == "hp" || iStat == "mp" ? "d100_" + iStat + "value" : "d100_" + iStat;
                return hero == null ? 0 : (hero.Int(value) + hero.Int("d100_" + iStat + "grow") * (iFighter.level - 1)) / 100;
            }
            Row monster = mTables.FindAll("monster", "monsterid", iFighter.tableId).Find(r => r.Int("part_id") == 0);
            return monster == null ? 0 : monster.Int(iStat + "value");
        }

        /// <summary>
        /// The fighter a player names by role id: one of its own heroes, or a monster (the host plays them).
        /// </summary>
        static FightObj Fighter(Room iRoom, Account iAccount, int iRoleId)
        {
            return iRoom.Fighters.Find(f => f.target.id == iRoleId
                && (f.target.type == ACTOR_TYPE.TYPE_PLAYER ? f.target.guildId == iAccount.Id : true));
        }

        /// <summary>
        /// The battle's end for every player in it; a win gives the mission's rewards, its items into the bag
        /// (as the local game does; this client has no mail screen).
        /// </summary>
        void EndBattle(Room iRoom, bool iWin)
        {
            iRoom.Ended = true;
            Row mission = iRoom.Mission;
            int time = (int)(DateTime.Now - iRoom.Start).TotalSeconds;
            e_type_RaidRating rating = !iWin ? e_type_RaidRating.Rating_D
                : time <= mission.Int("ratings") ? e_type_RaidRating.Rating_S
                : time <= mission.Int("ratinga") ? e_type_RaidRating.Rating_A
                : time <= mission.Int("ratingb") ? e_type_RaidRating.Rating_B
                : time <= mission.Int("ratingc") ? e_type_RaidRating.Rating_C : e_type_RaidRating.Rating_D;
            int exp = iWin ? mission.Int("reward_exp") : 0;
            foreach (Account member in iRoom.Members)
            {
                S2CFightEndNotify end = new S2CFightEndNotify { isWin = iWin, time = time, highestDamage = iRoom.Damage, score = iWin ? Math.Max(0, mission.Int("limit") - time) : 0,
                    rating = (int)rating, rewardExp = exp, roleExp = exp, money2 = iWin ? mission.Int("money2") : 0, money3 = iWin ? mission.Int("money3") : 0 };
                if (iWin)
                {
                    TaskObj task = TaskOf(member, iRoom.TaskId);
                    task.finishedTimes++;
                    task.allFinishedTimes++;
                    task.maxPoint = Math.Max(task.maxPoint, end.score);
                    task.maxRating = Math.Max(task.maxRating, end.rating);
                    Guild guild = member.Guild;
                    guild.money2 += end.money2;
                    guild.money3 += end.money3;
                    guild.curManual = Math.Max(0, guild.curManual - mission.Int("req_manual"));
                    for (guild.curtExp += exp; guild.maxExp > 0 && guild.curtExp >= guild.maxExp && mTables.Find("guild_exp", "guillevel", guild.level + 1) != null; SetGuildLevel(guild))
                    {
                        guild.curtExp -= guild.maxExp;
                        guild.level++;
                        guild.talent++;    // a building point a level, as ServerGuildManager.GainExp
                    }
                    GuildChanged(member);
                    foreach (FightObj fighter in iRoom.Fighters.Where(f => f.target.type == ACTOR_TYPE.TYPE_PLAYER && f.target.guildId == member.Id))
                    {
                        Hero hero = member.Hero(fighter.target.id);
                        if (hero == null)
                            continue;
                        // the client reads the hero list as the values before the battle (BattleResult's HeroPreExpData)
                        end.HeroList.Add(new HeroInfo { roleID = hero.@base.miniId, level = hero.@base.level, exp = hero.@base.curExp });
                        GainHeroExp(hero, exp);
                        HeroChanged(member, hero);
                    }
                    for (int i = 1; i <= 3; i++)
                    {
                        if (mission.Int("item" + i) <= 0 || mission.Int("amount" + i) <= 0)
                            continue;
                        AddItems(member, mission.Int("item" + i), mission.Int("amount" + i));
                        end.ItemList.Add(new ItemCount { itemID = mission.Int("item" + i), count = mission.Int("amount" + i) });
                    }
                    if (iRoom.BattleType == (int)Battle.BattleType.Hunting && member == iRoom.Host)
                        HuntDone(member);
                }
                end.guildManual = member.Guild.curManual;
                end.guildLevel = member.Guild.level;
                member.Send(CmdCode.BATTLE_END, end);
            }
        }

        void GainHeroExp(Hero iHero, int iExp)
        {
            HeroBase hero = iHero.@base;
            hero.curExp += iExp;
            for (Row level = mTables.Find("hero_exp", "level", hero.level); level != null && level.Int("exp") > 0 && hero.curExp >= level.Int("exp");
                level = mTables.Find("hero_exp", "level", hero.level))
            {
                hero.curExp -= level.Int("exp");
                hero.level++;
                int points = mTables.Rows("hero_exp").Where(r => r.Int("level") == hero.level).Sum(r => r.Int("skillpoint"));
                iHero.allTalent += points;
                iHero.remainTalent += points;
            }
        }

        /// <summary>
        /// A player leaves its battle: the others see its heroes go, and a new host if it was the host.
        /// </summary>
        void LeaveRoom(Account iAccount)
        {
            Room room = iAccount.Room;
            if (room == null)
                return;
            iAccount.Room = null;
            room.Members.Remove(iAccount);
            S2CBattleRoleExit exit = new S2CBattleRoleExit();
            foreach (FightObj fighter in room.Fighters.Where(f => f.target.type == ACTOR_TYPE.TYPE_PLAYER && f.target.guildId == iAccount.Id).ToList())
            {
                room.Fighters.Remove(fighter);
                exit.exitTargets.Add(fighter.target);
            }
            room.Send(CmdCode.BATTLE_ROLE_EXIT, exit);
            if (room.Host == iAccount && room.Members.Count > 0)
            {
                room.Host = room.Members[0];
                room.Send(CmdCode.BATTLE_DATASENDER_CHANGE, new S2CDataSender { playerId = room.Host.Id });
            }
        }

        /// <summary>
        /// A condition of a mission row (type, req_dataN, req_countN) of the player's state, as Raid.CheckCondition reads it.
        /// </summary>
        bool MissionCondition(Account iAccount, Row iMission, string iType, int iN)
        {
            int data = iMission.Int("req_data" + iN), count = iMission.Int("req_count" + iN);
            TaskObj task;
            switch ((e_type_Condition_Raid)iMission.Int(iType))
            {
                case e_type_Condition_Raid.None:
                    return true;
                case e_type_Condition_Raid.Raid_Complete:
                    return iAccount.Tasks.TryGetValue(data, out task) && task.allFinishedTimes >= count;
                case e_type_Condition_Raid.Guild_Level:
                    return iAccount.Guild.level >= count;
                case e_type_Condition_Raid.Hero_Count:
                    return iAccount.Heroes.Count >= count;
                case e_type_Condition_Raid.VIP_Level:
                    return iAccount.Guild.vipLevel >= count;
                case e_type_Condition_Raid.Reqitem_Amount:
                    return Count(iAccount, data) >= count;
                default:
                    return false;
            }
        }
    }
}
