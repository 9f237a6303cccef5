/*
 * Models a monster in battle and its separately damaged body parts. GameNpc takes its stats, name,
 * model, speeds and AI name from a CSVMonster row that InitParam loads. Server fight updates go
 * through UpdateFightAttribute. That method creates parts on battle-start commands, then pushes
 * each part's hp, which can trigger a part-destroy animation when hp drops below half or reaches
 * zero. LoadDataAIState registers every skill named by the monster's AI script. In local mode it
 * also sets a start delay that DoBattleUpdate counts down and IsCanAI checks.
 */
using System.Collections.Generic;
using UnityEngine;
using Proto_JavaNet;

/// <summary>
/// 怪物实体类
/// </summary>
public class GameNpc : GameActor
{
    /// <summary>
    /// 怪物配置表数据
    /// </summary>
    private CSVMonster tableMonster;

    /// <summary>
    /// 部位列表, partID=部位
    /// </summary>
    private Dictionary<int, GameNpcPart> partList = new Dictionary<int, GameNpcPart>();

    /// <summary>
    /// Milliseconds: DoBattleUpdate subtracts deltaTime from it, and it is set from starttime *
    /// 1000. While it is positive, AI is blocked. It is only set in local mode, so otherwise it
    /// stays 0.
    /// </summary>
    protected int delayAITime = 0;

    public GameNpc()
    {
        type = ACTOR_TYPE.TYPE_NPC;
    }


    public Dictionary<int, GameNpcPart> PartList
    {
        get { return partList; }
    }

    public int GetPartCount()
    {
        return partList.Count;
    }

    /// <summary>
    /// Part 0 is the main body (per the log) and is rejected. A duplicate id is rejected too, which
    /// keeps the first entry. The hp passed in becomes both the part's current and maximum hp.
    /// </summary>
    public void AddBodyPart(int partId, int hp)
    {
        int partID = partId;
        if (partID == 0)
        {
            Debug.LogError("partId(0)是主体，不应该加入到BodyPartList！！！");
            return;
        }
        if (partList.ContainsKey(partID))
        {
            Debug.LogError("error, npc 已经存在，partID = " + partID);
            return;
        }
        GameNpcPart npc = new GameNpcPart();
        npc.InitParam(this, partId, hp);
        partList.Add(partID, npc);
    }

    /// <summary>
    /// 根据partId找对部位（对应N38新加的数据）
    /// </summary>
    /// <param name="partId"></param>
    /// <returns></returns>
    public GameNpcPart GetBodyPartById(int partId)
    {
        // Returns null for id 0 and for ids never added, with an error log in both cases; callers
        // must handle null.
        if (partId == 0)
        {
            Debug.LogError("partId(0)是主体，为什么要访问，请检查！！！");
            return null;
        }
        GameNpcPart npc = null;
        partList.TryGetValue(partId, out npc);
        if (npc == null)
        {
            Debug.LogError("npc is null, partId = " + partId);
        }
        return npc;
    }

    /// <summary>
    /// The eight listed attributes come straight from the monster row, and every other attribute
    /// falls through to the base class. If the row is missing, 0 is returned for every attribute,
    /// including ones the base class would handle.
    /// </summary>
    public override int GetAttribute(Attribute_Type attrType)
    {
        int result = 0;
        CSVMonster data = tableMonster;
        if (data == null)
        {
            Debug.LogError("GameNpc.GetAttribute() ERROR, CSVMonster is null, tableID = " + tableID);
            return 0;
        }
        switch (attrType)
        {
            case Attribute_Type.Atk:
                result = data.atkvalue;
                break;
            case Attribute_Type.Def:
                result = data.defvalue;
                break;
            case Attribute_Type.Toughness:
                result = data.toughness;
                break;
            case Attribute_Type.Frozen_Def:
                result = data.freeze;
                break;
            case Attribute_Type.Burning_Def:
                result = data.burn;
                break;
            case Attribute_Type.Posion_Def:
                result = data.poisoning;
                break;
            case Attribute_Type.Paralysis_Def:
                result = data.palsy;
                break;
            case Attribute_Type.Stiff_Def:
                result = data.ankylosing;
                break;
            default:
                return base.GetAttribute(attrType);
        }
        return result;
    }

    public override int GetRotateSpeed()
    {
        // Reads the row without a null check, so InitParam must have loaded it.
        return tableMonster.turnspeed;
    }

    public override void InitParam()
    {
        base.InitParam();
        // Part id 0 selects the row for the main body; GameNpcPart uses the same lookup with its
        // own part id.
        tableMonster = CSVMonster.GetMonster(TableID, 0);
        if (tableMonster == null)
        {
            Debug.LogError("读取不到怪物表数据 tableID=" + TableID);
        }
    }

    public override string GetName()
    {
        string result = string.Empty;
        if (tableMonster != null)
            result = tableMonster.strname;
        return result;
    }

    public override int GetModelID()
    {
        int result = 0;
        if (tableMonster != null)
            result = tableMonster.icon;
        return result;
    }

    public override bool IsBrokenCanPass(e_type_mapBroken brokenType)
    {
        bool result = false;
        // Builds the mask 1 << brokenType, for example type 3 gives 8, and passes it with the
        // row's broken_mark to Utility.IsBit.
        if (tableMonster != null)
            result = Utility.IsBit(tableMonster.broken_mark, (1 << (int)brokenType));
        return result;
    }

    public override e_type_battle_team GetBattleTeam()
    {
        return e_type_battle_team.enemy;
    }

    public e_type_monster GetMonsterType()
    {
        if (tableMonster == null)
            return e_type_monster.None;
        else
            return (e_type_monster)tableMonster.type;
    }

    public override int GetDownTime()
    {
        int result = 0;
        if (tableMonster != null)
            result = tableMonster.downtime;
        return result;
    }

    public override float GetFlySpeed()
    {
        float result = 0f;
        // The table value is divided by 100 as a float, for example 250 becomes 2.5;
        // GetFlyDistance and GetRadius scale the same way.
        if (tableMonster != null)
            result = tableMonster.fly_speed / 100f;
        return result;
    }

    public override float GetFlyDistance()
    {
        float result = 0f;
        if (tableMonster != null)
            result = tableMonster.fly_distance / 100f;
        return result;
    }

    public override float GetRadius()
    {
        return tableMonster.radius / 100f;
    }

    /// <summary>
    /// Collects the distinct combos behind this actor's skills. Several skills sharing one ComboID
    /// give a single entry, and skills whose combo lookup fails are logged and skipped.
    /// </summary>
    public override List<Combo> GetUseComboList()
    {
        List<Combo> result = new List<Combo>();
        Dictionary<int, Combo> combolist = new Dictionary<int, Combo>();
        foreach (ActorSkill skill in skillList.Values)
        {
            Combo combo = Combo.GetComboByID(skill.ComboID);
            if (combo == null)
            {
                Debug.LogError("GameNpc::GetUseComboList combo is null, skillId = " + skill.SkillID + ",comboId = " + skill.ComboID);
                continue;
            }
            if (combolist.ContainsKey(skill.ComboID) == false)
            {
                combolist.Add(skill.ComboID, combo);
            }
        }
        foreach (Combo combo in combolist.Values)
        {
            result.Add(combo);
        }
        return result;
    }

    public override void UpdateFightAttribute(FightObj data, CmdCode cmd)
    {
        base.UpdateFightAttribute(data, cmd);
        if (data.parts.Count > 0)
        {
            for (int i = 0; i < data.parts.Count; i++)
            {
                PartObj part = data.parts[i];
                int partID = part.partId;
                int hp = part.hp;
                // On battle-start commands the part is created first, so its starting hp becomes
                // its max hp. Later commands only update parts that already exist, and unknown ids
                // are skipped.
                if (Utility.IsBattleStartCmd(cmd) == true)
                {
                    AddBodyPart(partID, hp);
                }
                GameNpcPart partNpc = GetBodyPartById(partID);
                if (partNpc == null)
                {
                    continue;
                }
                // The hp before the update is kept so the injury check can compare before and
                // after.
                int oldHP = partNpc.CurrentHP;
                partNpc.Update(part);
                // The destroy animation check runs only when SettingManager.Local is false.
                if (SettingManager.Local == false)
                {
                    partNpc.CheckInjuryAnimPlay(oldHP);
                }
            }
        }
    }


    public override void DoBattleUpdate(int deltaTime)
    {
        // The delay is counted down before the base update runs, and it may go negative, which
        // simply keeps AI enabled.
        delayAITime -= deltaTime;
        base.DoBattleUpdate(deltaTime);
    }

    public override bool IsCanAI()
    {
        if (base.IsCanAI() == false)
        {
            return false;
        }
        if (delayAITime > 0)
        {
            return false;
        }
        return true;
    }

    public override int GetAIName()
    {
        return tableMonster.ai_name;
    }

    /// <summary>
    /// Walks the AI states, then their groups, then their orders. It takes the skill id from Skill
    /// and Boss orders, skips other order types and ids of 0 or less, and adds each as a level-1
    /// skill.
    /// </summary>
    public override void LoadDataAIState()
    {
        List<DataAIState> list = AIManager.Instance.GetAIStateList(GetAIName());
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                DataAIState state = list[i];
                for (int j = 0; j < state.ai_group_list.Count; j++)
                {
                    DataAIGroup group = state.ai_group_list[j];
                    for (int k = 0; k < group.ai_order_list.Count; k++)
                    {
                        int skillID = 0;
                        DataAIOrder order = group.ai_order_list[k];
                        if (order.type == AIOrderType.Skill)
                        {
                            DataAIOrderSkill orderSkill = (DataAIOrderSkill)order;
                            skillID = orderSkill.skillID;
                        }
                        else if (order.type == AIOrderType.Boss)
                        {
                            DataAIOrderBoss orderBoss = (DataAIOrderBoss)order;
                            skillID = orderBoss.skillID;
                        }
                        if (skillID <= 0)
                        {
                            continue;
                        }
						ActorSkill skill = ActorSkill.CreateActorSkill(skillID, 1);
                        AddSkill(skill);
                    }
                }
            }
        }
        if (SettingManager.Local)
        {
            // starttime is multiplied by 1000 into the millisecond counter, for example 3 gives
            // 3000; the AI state list is kept only in local mode.
            delayAITime = tableMonster.starttime * 1000;
            data_ai_state_list = list;
        }
    }
}

/// <summary>
/// One damageable body part of a GameNpc, with its own hp and its own monster table row for that
/// part id.
/// </summary>
public class GameNpcPart
{
    private GameNpc monster;
    private CSVMonster table;
    /// <summary>
    /// 部位ID
    /// </summary>
    private int partID;
    /// <summary>
    /// 当前血量
    /// </summary>
    private int currentHP;
    /// <summary>
    /// 最大血量
    /// </summary>
    private int MaxHP;

    public GameNpcPart()
    {

    }

    /// <summary>
    /// 当前血量
    /// </summary>
    public int CurrentHP
    {
        get { return currentHP; }
        set { currentHP = value; }
    }

    /// <summary>
    /// 初始化怪物部位的参数
    /// </summary>
    /// <param name="_monster">怪物对象</param>
    /// <param name="_partID"></param>
    /// <param name="_currentHP"></param>
    public void InitParam(GameNpc _monster, int _partID, int _currentHP)
    {
        monster = _monster;
        partID = _partID;
        currentHP = _currentHP;
        // Max hp is fixed at the hp the part was created with and is the reference for the half-hp
        // threshold.
        MaxHP = _currentHP;
        if (monster != null)
        {
            // The row is looked up by the owner's table id and this part's id; without an owner it
            // stays null and injury checks never fire.
            table = CSVMonster.GetMonster(monster.TableID, partID);
        }
    }
    /// <summary>
    /// 根据服务器数据更新客户端的数据
    /// </summary>
    /// <param name="data"></param>
    public void Update(PartObj data)
    {
        // Only hp is taken from the server data.
        CurrentHP = data.hp;
    }

    /// <summary>
    /// 部位是否被破坏过了
    /// </summary>
    /// <returns></returns>
    public bool IsDie()
    {
        bool result = false;
        // Zero or negative hp counts as destroyed.
        if (currentHP <= 0)
        {
            result = true;
        }
        return result;
    }
    /// <summary>
    /// 检查是否到达伤残状态，伤残状态会播放动画
    /// </summary>
    /// <param name="oldHP"></param>
    /// <returns></returns>
    public bool CheckInjuryAnimPlay(int oldHP)
    {
        if (table == null)
        {
            return false;
        }
        // Integer halving, for example a max of 101 gives 50.
        int halfHP = MaxHP / 2;

        // Fires when the part has just died from positive hp, or has just dropped from at least
        // half to below half. With a max of 100, 60→40 and 50→49 fire, 40→30 does not, and 10→0
        // fires through the first clause. Only one notification is sent either way.
        if ((IsDie() && oldHP > 0) ||
            (oldHP >= halfHP && CurrentHP < halfHP))
        {
            MsgHandler.NotifyMonsterPartDestroy(monster, (int)GetDestroyAnimID());

            return true;
        }
        return false;
    }

    public int PartID
    {
        get { return partID; }
    }

    public eAnimationState GetDestroyAnimID()
    {
        // A stiff owner selects the _10_ destroy animation, otherwise the _00_ one.
        bool isStiff = monster.FightGameObj.IsStiff;
        switch (PartID)
        {
            case (int)e_monster_part.head:
                return isStiff ? eAnimationState.model_head_10_destroy : eAnimationState.model_head_00_destroy;
            case (int)e_monster_part.neck:
                return isStiff ? eAnimationState.model_neck_10_destroy : eAnimationState.model_neck_00_destroy;
            case (int)e_monster_part.body:
                return isStiff ? eAnimationState.model_body_10_destroy : eAnimationState.model_body_00_destroy;
            case (int)e_monster_part.forePaw_L:
                return isStiff ? eAnimationState.model_foreLeftPaw_10_destroy : eAnimationState.model_foreLeftPaw_00_destroy;
            case (int)e_monster_part.forePaw_R:
                return isStiff ? eAnimationState.model_foreRightPaw_10_destroy : eAnimationState.model_foreRightPaw_00_destroy;
            case (int)e_monster_part.hindPaw_L:
                return isStiff ? eAnimationState.model_hindLeftPaw_10_destroy : eAnimationState.model_hindLeftPaw_00_destroy;
            case (int)e_monster_part.hindPaw_R:
                return isStiff ? eAnimationState.model_hindRightPaw_10_destroy : eAnimationState.model_hindRightPaw_00_destroy;
            case (int)e_monster_part.wing:
                return isStiff ? eAnimationState.model_wing_10_destroy : eAnimationState.model_wing_00_destroy;
            case (int)e_monster_part.tail:
                return isStiff ? eAnimationState.model_tail_1_10_destroy : eAnimationState.model_tail_0_00_destroy;
            default:
                // Any part id not listed above, including unknown ids, gets this pair of tail
                // animations.
                return isStiff ? eAnimationState.model_tail_2_10_destroy : eAnimationState.model_tail_1_00_destroy;
        }
    }
}
