/*
 * Battle-side state for one actor: identity, HP and MP, battle attributes, position and facing,
 * skills, hurt state and AI control. CreateGameActor picks the subclass by actor type.
 * UpdateFightAttribute applies server fight data field by field. SetHurtValue feeds the hurt state
 * that the AI can sample through IsHurtState. DoBattleUpdate runs each tick, counting down any
 * forced AI pause and calling AIManager only while IsCanAI holds. Many getters return neutral
 * defaults here for subclasses to override.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Proto_JavaNet;

/// <summary>
/// 角色基类（英雄GameHero、怪物GameNpc）
/// </summary>
public class GameActor
{
    /// <summary>
    /// 角色属性类型
    /// </summary>
    public enum Attribute_Type
    {
        /// <summary>
        /// The base GetAttribute answers only maxHP, maxMP and MoveSpeed; every other entry reads 0
        /// unless a subclass overrides it.
        /// </summary>
        maxHP,
        maxMP,
        MoveSpeed,
        Str,
        Agi,
        Ilt,
        Atk,
        Def,
        Critical,
        Toughness,
        Frozen_Def,
        Burning_Def,
        Posion_Def,
        Paralysis_Def,
        Stiff_Def,
        Dodge_Distance,
        Dodge_Time,
        Dmg_Human,
        Dmg_Biology_Normal,
        Dmg_Biology_Magic,
        Frozen_Added,
        Burning_Added,
        Posion_Added,
        Paralysis_Added,
        Def_Human,
        Def_Biology_Normal,
        Def_Biology_Magic,
        Atk_From_Str,
        Atk_From_Agi,
        Atk_From_Ilt,
    }

    protected ACTOR_TYPE type;
    protected int id;//RoleID
    protected long guildID;//所属门派ID
    protected int tableID;//配置表ID
    protected int level = 1;

    protected int curHP;
    /// <summary>
    /// MP is stored as a float, while CurMP reads and writes whole numbers.
    /// </summary>
    protected float curMP;

    //战斗中服务器下发的属性
    protected int maxHP_Battle;
    protected int maxMP_Battle;
    protected int moveSpeed_Battle;

    /// <summary>
    /// Keyed by SkillID, so adding a skill with an existing id replaces the old one.
    /// </summary>
    protected Dictionary<int, ActorSkill> skillList = new Dictionary<int, ActorSkill>();//技能列表 skillID=技能

    protected List<DataAIState> data_ai_state_list;//AI状态列表

    protected bool IsInitTalent;//天赋特技是否已初始化

    private GameFight fightGameObj;//战斗数据
    private ExeAIState curExeAIState;//正在执行的AI状态

    /// <summary>
    /// Counted down in milliseconds by DoBattleUpdate; AI stays off while it is above 0.
    /// </summary>
    private int stopAITime;//强制停止AI的剩余时间(毫秒)

    private bool isHurt;//受击状态
    private GameActor hurtAttacker;//最后一次的攻击者

    private ServerPoint serverPosition = new ServerPoint(0, 0);
    private ServerAngle angle = new ServerAngle(0);

    /// <summary>
    /// Assigned from outside; nothing in this class calls it.
    /// </summary>
    public Func<GameObject> getActorGameObject;//取角色的视觉对象

    public GameActor()
    {
    }

    public static GameActor CreateGameActor(ACTOR_TYPE actorType)
    {
        // ACTOR_TYPE values without a subclass log an error and return null, which callers must
        // handle.
        switch (actorType)
        {
            case ACTOR_TYPE.TYPE_PLAYER:
                return new GameHero();
            case ACTOR_TYPE.TYPE_NPC:
                return new GameNpc();
            case ACTOR_TYPE.TYPE_DESTRUCTION:
                return new GameBroken();
            default:
                Debug.LogError("GameActor.CreateGameActor() ERROR, actorType = " + actorType);
                return null;
        }
    }

    #region 基础属性

    public ACTOR_TYPE RoleType
    {
        get { return type; }
    }

    public int RoleID
    {
        get { return id; }
        set { id = value; }
    }

    public long GuildID
    {
        get { return guildID; }
        set { guildID = value; }
    }

    public int TableID
    {
        get { return tableID; }
        set { tableID = value; }
    }

    public int Level
    {
        get { return level; }
        set { level = value; }
    }

    public int CurHP
    {
        get { return curHP; }
        set { curHP = value; }
    }

    public int CurMP
    {
        // The cast truncates, so an MP of 12.7 reads as 12.
        get { return (int)curMP; }
        set { curMP = value; }
    }

    public int MaxHP
    {
        get { return GetAttribute(Attribute_Type.maxHP); }
    }

    public int MaxMP
    {
        get { return GetAttribute(Attribute_Type.maxMP); }
    }

    public int MoveSpeed
    {
        get { return GetAttribute(Attribute_Type.MoveSpeed); }
        // The setter stores the battle speed, which the base getter reads back through
        // GetAttribute.
        set { moveSpeed_Battle = value; }
    }

    public bool IsDie
    {
        // Zero or negative HP counts as dead.
        get { return curHP <= 0; }
    }

    /// <summary>
    /// Returns the server-sent battle value for the three attributes it knows and 0 for any other.
    /// </summary>
    public virtual int GetAttribute(Attribute_Type attrType)
    {
        switch (attrType)
        {
            case Attribute_Type.maxHP:
                return maxHP_Battle;
            case Attribute_Type.maxMP:
                return maxMP_Battle;
            case Attribute_Type.MoveSpeed:
                return moveSpeed_Battle;
            default:
                return 0;
        }
    }

    public virtual void InitParam()
    {
    }

    public virtual string GetName()
    {
        return string.Empty;
    }

    public virtual int GetJob()
    {
        return 0;
    }

    public virtual int GetIcon()
    {
        return 0;
    }

    public virtual int GetModelID()
    {
        return 0;
    }

    public virtual int GetRotateSpeed()
    {
        return 0;
    }

    public virtual bool IsBrokenCanPass(e_type_mapBroken brokenType)
    {
        return false;
    }

    public virtual e_type_battle_team GetBattleTeam()
    {
        return e_type_battle_team.none;
    }

    public virtual int GetDownTime()
    {
        return 0;
    }

    public virtual float GetFlySpeed()
    {
        return 0;
    }

    public virtual float GetFlyDistance()
    {
        return 0;
    }

    public virtual float GetRadius()
    {
        return 0;
    }

    public virtual int GetAIName()
    {
        return 0;
    }

    #endregion

    #region 位置

    public ServerPoint ServerPosition
    {
        get { return serverPosition; }
    }

    public Vector3 Position
    {
        get { return serverPosition.UnityPosition; }
    }

    public ServerAngle Angle
    {
        get { return angle; }
    }

    public void SetPosition(int x, int y)
    {
        // Both overloads store a new ServerPoint built from the coordinates rather than keeping
        // the caller's object.
        serverPosition = new ServerPoint(x, y);
    }

    public void SetPosition(ServerPoint point)
    {
        serverPosition = new ServerPoint(point.x, point.y);
    }

    #endregion

    #region 技能

    public void AddSkill(ActorSkill skill)
    {
        // A null skill is ignored, which also covers a null result from
        // ActorSkill.CreateActorSkill in UpdateFightAttribute.
        if (skill == null)
        {
            return;
        }
        skillList[skill.SkillID] = skill;
    }

    public ActorSkill GetSkillById(int skillId)
    {
        ActorSkill skill = null;
        skillList.TryGetValue(skillId, out skill);
        return skill;
    }

    public Dictionary<int, ActorSkill> GetSkillList()
    {
        // Returns the live dictionary, so changes by callers change this actor's skills.
        return skillList;
    }

    public void ClearSkillList()
    {
        skillList.Clear();
    }

    public virtual ActorSkill GetSkillByPos(e_type_skill_usePos skillPos)
    {
        return null;
    }

    public virtual List<Combo> GetUseComboList()
    {
        return new List<Combo>();
    }

    public virtual List<ModelCollider> GetNormalAttackFirstCollider()
    {
        return null;
    }

    //角色的技能用到的发射器
    public List<int> GetUseEmitterAssetList()
    {
        // Collects the distinct positive emitterID values from every emitter event of every combo
        // the actor uses, in first-seen order. Example: events 3, 0, 3, 7 give [3, 7].
        List<int> result = new List<int>();
        List<Combo> comboList = GetUseComboList();
        for (int i = 0; i < comboList.Count; i++)
        {
            foreach (ComboEventBase comboEvent in comboList[i].ComboEventList)
            {
                ComboEventEmitter emitter = comboEvent as ComboEventEmitter;
                if (emitter != null && emitter.emitterID > 0 && !result.Contains(emitter.emitterID))
                {
                    result.Add(emitter.emitterID);
                }
            }
        }
        return result;
    }

    #endregion

    #region 战斗

    public GameFight FightGameObj
    {
        get { return fightGameObj; }
    }

    public void CreateGameFight()
    {
        fightGameObj = new GameFight();
    }

    public void ClearGameFight()
    {
        fightGameObj = null;
    }

    //战斗中服务器下发的属性
    public virtual void UpdateFightAttribute(FightObj data, CmdCode cmd)
    {
        // Every numeric field uses -1 to mean unchanged. Group id and the opening-animation flag
        // are stored only when CreateGameFight has already run.
        if (data.target != null)
        {
            id = data.target.id;
            guildID = data.target.guildId;
            if (fightGameObj != null)
            {
                fightGameObj.group_id = data.target.groupId;
            }
        }
        if (fightGameObj != null)
        {
            fightGameObj.IsPlayOpenAni = data.isPlayOpenAni;
        }
        if (data.tableId != -1)
        {
            tableID = data.tableId;
        }
        if (data.level != -1)
        {
            level = data.level;
        }
        // A position applies when either coordinate is not -1, and then both coordinates are taken
        // as sent.
        if (data.px != -1 || data.py != -1)
        {
            SetPosition(data.px, data.py);
        }
        if (data.posFace != -1)
        {
            angle = new ServerAngle(data.posFace);
        }
        if (data.maxHp != -1)
        {
            maxHP_Battle = data.maxHp;
        }
        if (data.curHp != -1)
        {
            curHP = data.curHp;
        }
        if (data.maxMagic != -1)
        {
            maxMP_Battle = data.maxMagic;
        }
        if (data.curMagic != -1)
        {
            curMP = data.curMagic;
        }
        if (data.moveSpeed != -1)
        {
            moveSpeed_Battle = data.moveSpeed;
        }
        // Skills from the message are added on top of the current list; existing ones with the
        // same id are replaced, and nothing is cleared here.
        for (int i = 0; i < data.skills.Count; i++)
        {
            HeroSkill skill = data.skills[i];
            AddSkill(ActorSkill.CreateActorSkill(skill.modelId, skill.level, skill.level2));
        }
    }

    //受到伤害hurt
    public void SetHurtValue(int hurt, GameActor attacker)
    {
        // Passes the negated damage with bounds 0 and Int32.MaxValue to Utility.SumValue, then
        // marks the actor hurt and records this attacker.
        curHP = Utility.SumValue(curHP, -hurt, 0, Int32.MaxValue);
        isHurt = true;
        hurtAttacker = attacker;
    }

    //受击状态，precent为触发的百分比
    public bool IsHurtState(int precent)
    {
        // Random.Range over ints returns 0 to 99, so a percent of 30 passes about 30% of checks. A
        // percent of 0 never passes and 100 or more always does, while hurt.
        if (!isHurt)
        {
            return false;
        }
        return UnityEngine.Random.Range(0, 100) < precent;
    }

    public GameActor HurtAttacker
    {
        get { return hurtAttacker; }
    }

    public void ClearHurtState()
    {
        isHurt = false;
        hurtAttacker = null;
    }

    /// <summary>
    /// Death always blocks action; stiffness blocks it only when a fight object exists.
    /// </summary>
    public bool IsCanAction()
    {
        if (IsDie)
        {
            return false;
        }
        if (fightGameObj != null && fightGameObj.IsStiff)
        {
            return false;
        }
        return true;
    }

    public virtual void DoBattleUpdate(int deltaTime)
    {
        // deltaTime is in milliseconds and is subtracted before the AI check. Example: after
        // ForceMonsterStopAI(500), 16 ms ticks resume AI on the 32nd tick, at -12.
        if (stopAITime > 0)
        {
            stopAITime -= deltaTime;
        }
        if (IsCanAI())
        {
            Singleton<AIManager>.Instance.LogicAIState(deltaTime, this);
        }
    }

    #endregion

    #region AI

    public List<DataAIState> DataAIStateList
    {
        get { return data_ai_state_list; }
    }

    public ExeAIState CurExeAIState
    {
        get { return curExeAIState; }
        set { curExeAIState = value; }
    }

    public bool IsHasAI()
    {
        // A null or empty state list means no AI.
        return data_ai_state_list != null && data_ai_state_list.Count > 0;
    }

    public virtual bool IsCanAI()
    {
        // AI runs only when no forced pause remains, AI states are loaded, and the actor can act.
        return stopAITime <= 0 && IsHasAI() && IsCanAction();
    }

    //怪物倒地等动作期间停止AI
    public void ForceMonsterStopAI(int milliseconds)
    {
        // The running state is stopped first, then the timer is overwritten, not added to.
        ForceStopAIState();
        stopAITime = milliseconds;
    }

    public virtual void LoadDataAIState()
    {
    }

    public void ClearDataAIState()
    {
        // Stops the running state before dropping the list so no state keeps running without its
        // data.
        ForceStopAIState();
        data_ai_state_list = null;
    }

    //强制中断正在执行的AI
    public void ForceStopAIState()
    {
        // The controller stops all AI when it is present; the current state is cleared either way.
        if (curExeAIState != null && curExeAIState.SelfController != null)
        {
            curExeAIState.SelfController.StopAllAI();
        }
        curExeAIState = null;
    }

    public void NotifyAIOrderOver(AIOrderType orderType)
    {
        // Without a running state the notice is dropped.
        if (curExeAIState != null)
        {
            curExeAIState.NotifyAIOrderOver(orderType);
        }
    }

    #endregion
}
