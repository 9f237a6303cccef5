/*
 * Plays the server's part in single-player raids: each handler takes a client request and answers
 * through LocalServer with the message types a server would send. ProcessEnterRoom builds the
 * battle roster and schedules StartBattle, which after LOAD_TIME sends the load and start notices
 * and records the start time. Attacks go through DoMonsterAttack, and CheckBattleEnd checks its
 * damage notice. EndBattle settles a raid either from that check or from ProcessBattleSync when
 * time runs out. m_raid is the shared state: while it is null, ProcessBattleEvent, ProcessSkill,
 * ProcessBattleSync and CheckBattleEnd do nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Proto_JavaNet;

/// <summary>
/// 单机模式的战斗: 进入关卡(出战英雄和关卡地图的怪物), 载入后开战, 攻击的伤害(怪物的由客户端判定后直接交来,
/// 英雄的由BATTLE_EVENT送来), 技能的增益, 同步剩余时间, 一方全灭或时间到时结算(经验、奖励、关卡进度)并存档;
/// 像服务器一样回复, 由CClientHandleMessage处理. 角色就是客户端战斗里的GameActor
/// </summary>
public class ServerBattleManager : Singleton<ServerBattleManager>
{
    /// <summary>
    /// 暴击伤害百分比
    /// </summary>
    public const int CRITICAL_DAMAGE_PERCENT = 150;
    /// <summary>
    /// The floor applied in GetDamage, so every hit that is reported deals at least 1 damage.
    /// </summary>
    public const int MIN_DAMAGE = 1;
    /// <summary>
    /// 载入战斗的时间(秒), 之后开战
    /// </summary>
    public const float LOAD_TIME = 1f;
    /// <summary>
    /// Monster target IDs count upward from here and start again at each ProcessEnterRoom.
    /// </summary>
    private const int MONSTER_ID_START = 10001;
    /// <summary>
    /// Group IDs written into targets: heroes get 1 and monsters get 2.
    /// </summary>
    private const int GROUP_HERO = 1;
    private const int GROUP_MONSTER = 2;

    //技能增益: power对应的属性 -> 战斗中的buff
    private static readonly Dictionary<GameActor.Attribute_Type, e_type_buff> skillBuffs = new Dictionary<GameActor.Attribute_Type, e_type_buff>
    {
        { GameActor.Attribute_Type.Atk, e_type_buff.buffType_add_atk },
        { GameActor.Attribute_Type.Def, e_type_buff.buffType_add_def },
        { GameActor.Attribute_Type.Critical, e_type_buff.buffType_add_critical_per },
        { GameActor.Attribute_Type.Toughness, e_type_buff.buffType_add_toughness },
    };

    private Raid m_raid;            //进行中的关卡, 结算或离开后为null
    private long m_start_time;      //开战时间(毫秒)
    private int m_max_damage;       //英雄打出的最高伤害

    public ServerBattleManager()
    {
    }

    //进入关卡: 出战英雄站在地图的出生点, 怪物按地图摆放
    public void ProcessEnterRoom(int cmdCode, C2SEnterRoom data)
    {
        // An unknown task ID gets an error reply and leaves any earlier raid state untouched.
        Raid raid = Raid.GetRaidByID(data.taskId);
        if (raid == null)
        {
            LocalServer.SendCommontError(cmdCode, "没有这个关卡");
            return;
        }
        // Reset before any reply is sent.
        m_raid = raid;
        m_max_damage = 0;
        GameGuild guild = GameWorld.MyGuild;
        GameMapObjects map = GameMapObjects.LoadMapObjects(raid.MapID);
        BattleData battle = new BattleData();
        battle.taskId = raid.RaidID;
        battle.battleType = (int)Battle.BattleType.Raid;
        battle.publicDataSender = guild.GlobalID;
        // LimitTime is in seconds; the client receives milliseconds.
        battle.battleLeftTime = raid.LimitTime * 1000;
        // Empty hero slots are skipped. Each hero starts with full HP and MP at the map's start
        // point.
        foreach (GameHero hero in guild.GetBattleHeroArray())
        {
            if (hero == null)
            {
                continue;
            }
            FightObj fight = new FightObj();
            fight.target = GetTarget(hero);
            // Replaces whatever group GetTarget copied from the hero's fight object.
            fight.target.groupId = GROUP_HERO;
            fight.px = map.StartX;
            fight.py = map.StartY;
            fight.maxHp = fight.curHp = hero.MaxHP;
            fight.maxMagic = fight.curMagic = hero.MaxMP;
            battle.fightObjs.Add(fight);
        }
        int monster_id = MONSTER_ID_START;
        // For each monster placed on the map, every monster_group row with a matching group adds
        // one monster, so a group of three rows spawns three monsters at the same point, each with
        // its own ID. Rows without a monster row are skipped. The map's x and z become px and py.
        foreach (NpcMonster npc in map.MonsterList)
        {
            foreach (CSVMonster_group member in CSVMonster_group.CSVDataBase_Monster_groups.Values)
            {
                CSVMonster body = CSVMonster.GetMonster(member.monterid, 0);
                if (member.monstergroup != npc.MonsterGroupID || body == null)
                {
                    continue;
                }
                FightObj fight = new FightObj();
                fight.target = new Target();
                fight.target.type = ACTOR_TYPE.TYPE_NPC;
                fight.target.id = monster_id++;
                fight.target.groupId = GROUP_MONSTER;
                fight.tableId = body.monsterid;
                fight.level = body.level;
                fight.px = npc.PosX;
                fight.py = npc.PosZ;
                fight.posFace = npc.Angle.angle;
                fight.maxHp = fight.curHp = body.hpmax;
                fight.maxMagic = fight.curMagic = body.mpmax;
                fight.moveSpeed = body.speed;
                fight.npcId = npc.NpcID;
                // Breakable parts are the other rows of the same monster with part_id above 0, and
                // each starts with its own hpmax.
                foreach (CSVMonster part in CSVMonster.CSVDataBase_Monsters.Values)
                {
                    if (part.monsterid == body.monsterid && part.part_id > 0)
                    {
                        PartObj partObj = new PartObj();
                        partObj.partId = part.part_id;
                        partObj.hp = part.hpmax;
                        fight.parts.Add(partObj);
                    }
                }
                battle.fightObjs.Add(fight);
            }
        }
        S2CEnterRoomNotify notify = new S2CEnterRoomNotify();
        notify.battleData = battle;
        LocalServer.SendResposeToClient(cmdCode, notify);
        // The enter reply goes out first. StartBattle then runs on ScriptThread's runner, because
        // this class is not a MonoBehaviour.
        ScriptThread.Start(StartBattle(raid, battle.fightObjs));
    }

    //载入时间过后开战
    private IEnumerator StartBattle(Raid iRaid, List<FightObj> iFightObjs)
    {
        yield return new WaitForSeconds(LOAD_TIME);
        // A leave, or entering another raid, during the wait changes m_raid, and that cancels this
        // start.
        if (m_raid != iRaid)
        {
            yield break;
        }
        S2CBattleLoadFinishNotify load = new S2CBattleLoadFinishNotify();
        foreach (FightObj fight in iFightObjs)
        {
            // Only actors whose target type is TYPE_PLAYER are listed as loaded.
            if (fight.target.type == ACTOR_TYPE.TYPE_PLAYER)
            {
                load.roleId.Add(fight.target.id);
            }
        }
        LocalServer.SendResposeToClient((int)CmdCode.BATTLE_LOAD, load);
        LocalServer.SendResposeToClient((int)CmdCode.BATTLE_START, new S2CBattleStartNotify());
        // Set only after the start notice, so the time limit and EndBattle's elapsed time count
        // from the start of the battle, not from entering the room.
        m_start_time = Utility.CurrentTimeMillis;
    }

    //英雄的攻击命中: 伤害按技能这一招的攻击百分比算
    public void ProcessBattleEvent(int cmdCode, C2SEvent data)
    {
        GameHero hero = GameWorld.MyGuild.GetHeroByRoleId(data.roleId);
        // Only attack events from one of the guild's heroes during a raid are handled; everything
        // else gets no reply.
        if (m_raid == null || hero == null || data.eventType != (int)ComboEventType.attackEvent)
        {
            return;
        }
        ActorSkill skill = hero.GetSkillById(data.skillId);
        // Without a skill or combo the combo event is null, so DoMonsterAttack falls back to 100%
        // of attack.
        Combo combo = skill == null ? null : Combo.GetComboByID(skill.ComboID);
        List<GameActor> targets = new List<GameActor>();
        foreach (Target hit in data.hitTargets)
        {
            // DoMonsterAttack skips null entries.
            targets.Add(GameWorld.GlobalBattle.GetGameActorByTarget(hit));
        }
        DoMonsterAttack(hero, targets, skill, data.comboIndex, combo == null ? null : combo.GetComboEventByIndex(data.comboIndex));
    }

    //技能的增益在技能冷却时间内加到施放者身上
    public void ProcessSkill(int cmdCode, C2SSkill data)
    {
        GameHero hero = GameWorld.MyGuild.GetHeroByRoleId(data.roleId);
        ActorSkill skill = hero == null ? null : hero.GetSkillById(data.skillId);
        if (m_raid == null || skill == null)
        {
            return;
        }
        // Each of the four attribute-to-buff pairs whose power value on the skill is positive
        // sends its own buff notice to the caster. The buff lasts for the skill's cooldown and
        // carries the value in the speed field. For example, a skill with Atk and Def power sends
        // two notices.
        foreach (KeyValuePair<GameActor.Attribute_Type, e_type_buff> pair in skillBuffs)
        {
            int value = skill.GetPowerValue(Power.ConvertType(pair.Key));
            if (value <= 0)
            {
                continue;
            }
            S2CBuff buff = new S2CBuff();
            buff.target = GetTarget(hero);
            buff.attacker = buff.target;
            buff.buffType = (int)pair.Value;
            buff.duration = skill.TableSkill.cooldown;
            buff.speed = value;
            LocalServer.SendResposeToClient((int)CmdCode.BATTLE_BUFF, buff);
        }
    }

    //同步剩余时间, 时间到了算失败
    public void ProcessBattleSync(int cmdCode, C2SEmptyMessage data)
    {
        if (m_raid == null)
        {
            return;
        }
        // Elapsed time is in milliseconds: with a 300-second limit and 120000 ms elapsed, 180000
        // ms remain.
        int left_time = m_raid.LimitTime * 1000 - (int)(Utility.CurrentTimeMillis - m_start_time);
        if (left_time <= 0)
        {
            // EndBattle clears m_raid, so later syncs return early, but this call still replies,
            // showing 0 time left.
            EndBattle(false);
        }
        S2CBattleSync sync = new S2CBattleSync();
        sync.serverTime = Utility.CurrentTimeMillis;
        sync.battleLeftTime = Mathf.Max(0, left_time);
        LocalServer.SendResposeToClient(cmdCode, sync);
    }

    public void ProcessAreaTrigger(int cmdCode, C2SAreaTriggle data)
    {
        // Echoes the trigger ID back on BATTLE_TRIGGLE without any checks, even outside a raid.
        S2CBattleTriggle triggle = new S2CBattleTriggle();
        triggle.triggleId = data.triggleId;
        LocalServer.SendResposeToClient((int)CmdCode.BATTLE_TRIGGLE, triggle);
    }

    public void ProcessBattleLeave(int cmdCode, C2SBattleLeave data)
    {
        // Clearing m_raid abandons the raid without settling or saving, and makes a pending
        // StartBattle exit.
        m_raid = null;
        LocalServer.SendResposeToClient(cmdCode, new S2CBattleLeave());
    }

    /// <summary>
    /// 攻击命中iTargets(怪物的攻击由客户端判定后直接交来)
    /// </summary>
    public void DoMonsterAttack(GameActor iAttacker, List<GameActor> iTargets, ActorSkill iSkill, int iComboIndex, ComboEventBase iComboEvent)
    {
        if (iAttacker == null || iTargets == null)
        {
            return;
        }
        ComboEventAttack _AttackEvent = iComboEvent as ComboEventAttack;
        // A missing or non-attack combo event counts as 100% of attack.
        int _AtkPer = _AttackEvent != null ? _AttackEvent.atkPer : 100;

        S2CAnimationDamageNotify _Notify = new S2CAnimationDamageNotify();
        foreach (GameActor _Target in iTargets)
        {
            // Dead and invincible targets get no entry, so no damage is reported for them.
            if (_Target == null || _Target.IsDie)
            {
                continue;
            }
            if (_Target.FightGameObj != null && _Target.FightGameObj.IsInvin)
            {
                continue;
            }
            // Random.Range with ints excludes 100 and yields 0 to 99. A Critical attribute of 30
            // crits on 30 of those 100 values, and a value of 100 or more always crits.
            bool _Critical = Random.Range(0, 100) < iAttacker.GetAttribute(GameActor.Attribute_Type.Critical);
            int _Damage = GetDamage(iAttacker, _Target, _AtkPer, _Critical);

            FightViewObj _View = new FightViewObj();
            _View.target = GetTarget(_Target);
            _View.attacker = GetTarget(iAttacker);
            _View.hpChange = -_Damage;
            _View.critical = _Critical;
            // Set when this hit reaches the target's current HP; CheckBattleEnd counts targets
            // with this flag as dead.
            _View.isDead = _Target.CurHP <= _Damage;
            _View.comboIndex = iComboIndex;
            if (iSkill != null)
            {
                HeroSkill _Skill = new HeroSkill();
                _Skill.modelId = iSkill.SkillID;
                _Skill.level = iSkill.BaseLevel;
                _Skill.level2 = iSkill.ExLevel;
                _View.skill = _Skill;
            }
            _Notify.fightViewObjs.Add(_View);
        }
        // When every target was skipped, nothing is sent and no end check runs.
        if (_Notify.fightViewObjs.Count > 0)
        {
            LocalServer.SendResposeToClient((int)CmdCode.BATTLE_DAMAGE_ANIMATION, _Notify);
            CheckBattleEnd(_Notify);
        }
    }

    //记下英雄的最高伤害; 这次伤害后怪物全灭则胜利, 英雄全灭则失败
    private void CheckBattleEnd(S2CAnimationDamageNotify iNotify)
    {
        if (m_raid == null)
        {
            return;
        }
        foreach (FightViewObj _View in iNotify.fightViewObjs)
        {
            // Only TYPE_PLAYER attackers feed the highest damage shown in the result.
            if (_View.attacker.type == ACTOR_TYPE.TYPE_PLAYER)
            {
                m_max_damage = Mathf.Max(m_max_damage, -_View.hpChange);
            }
        }
        // Monsters are checked first, so if one notice kills both the last monster and the last
        // hero, the raid counts as won.
        if (IsAllDead(GameWorld.GlobalBattle.allNPCs, iNotify))
        {
            EndBattle(true);
        }
        else if (IsAllDead(GameWorld.GlobalBattle.allMyPlayers, iNotify))
        {
            EndBattle(false);
        }
    }

    private static bool IsAllDead(List<GameActor> iActors, S2CAnimationDamageNotify iNotify)
    {
        foreach (GameActor _Actor in iActors)
        {
            // An actor counts as dead if it already is, or if this notice marks it dead with a
            // matching type and ID.
            if (!_Actor.IsDie && !iNotify.fightViewObjs.Exists(v => v.isDead && v.target.type == _Actor.RoleType && v.target.id == _Actor.RoleID))
            {
                return false;
            }
        }
        // An empty list counts as not all dead, so a side with no actors never ends the battle.
        return iActors.Count > 0;
    }

    /// <summary>
    /// 结算: 胜利时给关卡的经验(帮会和出战英雄)、货币和物品, 扣行动力, 记下关卡进度; 存档
    /// </summary>
    private void EndBattle(bool iWin)
    {
        Raid _Raid = m_raid;
        // Cleared first, so later syncs, end checks and a pending StartBattle see no raid;
        // settlement uses the local copy.
        m_raid = null;
        CSVMission _Table = _Raid.RaidTable;
        GameGuild _Guild = GameWorld.MyGuild;
        S2CFightEndNotify _End = new S2CFightEndNotify();
        _End.isWin = iWin;
        // Whole seconds, truncated: 119999 ms elapsed reads as 119.
        _End.time = (int)((Utility.CurrentTimeMillis - m_start_time) / 1000);
        _End.highestDamage = m_max_damage;
        _End.rating = (int)e_type_RaidRating.Rating_D;
        if (iWin)
        {
            // The score is the seconds left: a limit of 300 with 120 seconds used gives 180, and
            // running over gives 0.
            _End.score = Mathf.Max(0, _Raid.LimitTime - _End.time);
            _End.rating = (int)ServerTaskManager.GetRating(_Raid, _End.time);
            _End.rewardExp = _Table.reward_exp;
            _End.roleExp = _Table.reward_exp;
            _End.money2 = _Table.money2;
            _End.money3 = _Table.money3;
            //英雄列表是战斗前的等级和经验
            foreach (GameHero _Hero in _Guild.GetBattleHeroArray())
            {
                if (_Hero != null)
                {
                    HeroInfo _Info = new HeroInfo();
                    _Info.roleID = _Hero.RoleID;
                    _Info.level = _Hero.Level;
                    _Info.exp = _Hero.CurExp;
                    _End.HeroList.Add(_Info);
                }
            }
            // Resources change only on a win: exp and both currencies are added, and the mission's
            // manual cost is subtracted.
            ServerGuildManager _GuildManager = Singleton<ServerGuildManager>.Instance;
            _GuildManager.AddValue(ServerGuildManager.Attribute_type.exp, _Table.reward_exp);
            _GuildManager.AddValue(ServerGuildManager.Attribute_type.money2, _Table.money2);
            _GuildManager.AddValue(ServerGuildManager.Attribute_type.money3, _Table.money3);
            _GuildManager.AddValue(ServerGuildManager.Attribute_type.manual, -_Table.req_manual);
            Singleton<ServerHeroManager>.Instance.GainAllHeroExpInFight(_Table.reward_exp);
            AddRewardItem(_End, _Table.item1, _Table.amount1);
            AddRewardItem(_End, _Table.item2, _Table.amount2);
            AddRewardItem(_End, _Table.item3, _Table.amount3);
            // Progress is recorded with the score and rating worked out above.
            Singleton<ServerTaskManager>.Instance.DoRaidComplete(_Raid, _End.score, (e_type_RaidRating)_End.rating);
        }
        _End.guildManual = _Guild.CurManual;
        _End.guildLevel = _Guild.Level;
        LocalServer.SendResposeToClient((int)CmdCode.BATTLE_END, _End);
        // Saved after the reply, whether the raid was won or lost.
        Singleton<SaveLoad>.Instance.SaveGame();
    }

    private static void AddRewardItem(S2CFightEndNotify iEnd, int iItemID, int iAmount)
    {
        // Empty reward slots, with an ID or amount of 0 or less, give nothing and add no list
        // entry.
        if (iItemID <= 0 || iAmount <= 0)
        {
            return;
        }
        Singleton<ServerItemManager>.Instance.DoAddItemToGuild(iItemID, iAmount);
        ItemCount _Item = new ItemCount();
        _Item.itemID = iItemID;
        _Item.count = iAmount;
        iEnd.ItemList.Add(_Item);
    }

    /// <summary>
    /// 伤害 = 攻击 * 攻击百分比 - 防御(攻击与防御含buff加成), 暴击时再乘暴击百分比, 至少MIN_DAMAGE
    /// </summary>
    public static int GetDamage(GameActor iAttacker, GameActor iTarget, int iAtkPer, bool iCritical)
    {
        int _Atk = iAttacker.GetAttribute(GameActor.Attribute_Type.Atk);
        if (iAttacker.FightGameObj != null)
        {
            _Atk += iAttacker.FightGameObj.GetBuffValue(e_type_buff.buffType_add_atk);
        }
        int _Def = iTarget.GetAttribute(GameActor.Attribute_Type.Def);
        if (iTarget.FightGameObj != null)
        {
            _Def += iTarget.FightGameObj.GetBuffValue(e_type_buff.buffType_add_def);
        }
        // Integer math: Atk 200 with a 20 buff, atkPer 150 and Def 100 give 220*150/100-100 = 230,
        // or 345 on a critical.
        int _Damage = _Atk * iAtkPer / 100 - _Def;
        if (iCritical)
        {
            // A critical on a negative result stays negative, so the floor below still returns
            // MIN_DAMAGE.
            _Damage = _Damage * CRITICAL_DAMAGE_PERCENT / 100;
        }
        return Mathf.Max(MIN_DAMAGE, _Damage);
    }

    private static Target GetTarget(GameActor iActor)
    {
        Target _Target = new Target();
        _Target.type = iActor.RoleType;
        _Target.id = iActor.RoleID;
        _Target.guildId = iActor.GuildID;
        // Actors without a fight object get group 0; ProcessEnterRoom sets the heroes' roster
        // entries to GROUP_HERO afterwards.
        _Target.groupId = iActor.FightGameObj != null ? iActor.FightGameObj.group_id : 0;
        return _Target;
    }
}
