/*
 * Models one player-side hero. It binds the hero to a CSV hero row, chosen by table ID and grade,
 * and to an optional godhood row. It merges server updates into its fields and computes combat
 * attributes from them. GetAttribute starts from table values grown by level plus server-sent
 * extras. CalAttributeWithPowerValue then adds training, passive skill, equipment, guild skill and
 * godhood bonuses, matched by power ID. The static factories fill fields first and then call
 * InitParam, so CheckTable loads the rows that later lookups read. In battle, DoBattleUpdate
 * drives MP regeneration, and DeductMP can push MP below zero, which starts a recovery pause.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Proto_JavaNet;


public class GameHero : GameActor
{
    /// <summary>
    /// Besides ownership, this guild supplies the equipped item list, guild skill power bonuses and
    /// the three fight hero slot IDs. Most code here returns a neutral value when it is null;
    /// FightHeroPos does not check it.
    /// </summary>
    protected GameGuild guildBelong ;//所属门派(主角，NPC等，由于现在我们绿色版只能有一个门派，而此方案不知下一步会如何开发门派玩法，所以此成员先保留)
    
    /// <summary>
    /// Cached by CheckTable for the current TableID and grade. While it is null, GetAttribute
    /// returns 0 for every attribute.
    /// </summary>
    protected CSVHero tableHero;//CSV表格配置数据

    /// <summary>
    /// Stays as it is until godId and godLevel are both positive and CheckTable has run.
    /// getGodPower reads its six power slots as bonuses.
    /// </summary>
    protected CSVHero_godhood tableGodhood;//神格配置数据

    protected e_type_heroGrade grade;　//当前品阶

    protected int maxExp;//当前级别最大的经验值
    protected int curExp;//当前级别的经验值
    protected int allTalent;//累计获得的天赋点
    protected int remainTalent;//剩余的天赋点(累计获得的天赋点-花的天赋点)

    protected int skill1ID;//主动技能位置1的模板对象id
    protected int skill2ID;//主动技能位置2的模板对象id
    protected int skill3ID;//主动技能位置3的模板对象id

    /// <summary>
    /// godId and godLevel together select the godhood row. godElite is compared with a row's elite
    /// requirement in the godhood progress helpers.
    /// </summary>
    protected int godId;//神格id
    protected int godLevel;//神格等级
    protected int godElite;//已经消耗的神格精华的数量

    /// <summary>
    /// Set only from server updates and exposed read-only through TrainingCount.
    /// </summary>
    protected int trainingCount;//突破次数
    private bool isSendInfo;//已收到英雄详细信息(单机时总是完整的)
    /// <summary>
    /// In local mode the getter reports true whatever was received. The stored flag only matters
    /// online.
    /// </summary>
    public bool IsSendInfo { get { return SettingManager.Local || isSendInfo; } set { isSendInfo = value; } }
    

    /// <summary>
    /// Each add* value is a flat extra from server updates. GetAttribute adds it to the table base
    /// before any power bonus. UpdateAttribute leaves a field unchanged when the server sends -1.
    /// </summary>
    private int addHP;//英雄的附加属性
    private int addMP;
    private int addStr;
    private int addAgi;
    private int addIlt;
    private int addMoveSpeed;
    private int addAtk;
    private int addDef;
    private int addCritical;
    private int addToughness;
    private int addFrozenDef;
    private int addBurningDef;
    private int addPosionDef;
    private int addParalysisDef;
    private int addStiffDef;
    private int addFrozen;
    private int addBurning;
    private int addPosion;
    private int addParalysis;
    private int addDodgeDis;
    private int addDodgeTime;

    /// <summary>
    /// Time left in the MP pause, counted down by deltaTime in LogicMP. DeductMP sets it when MP
    /// drops below zero, and regeneration is blocked while it is positive.
    /// </summary>
    protected int mpStopTime;//gasp状态

    /// <summary>
    /// Filled once by InitTalentSkill and searched by GetTalentSkill. GetActivelySkillList uses
    /// that search to keep only skills with a matching talent entry.
    /// </summary>
    protected List<TalentSkill>  talentSkillList = new List<TalentSkill>();//天赋特技

    /// <summary>
    /// Replaced as a whole by SetTrainingPowerList. getTrainingPowerValue sums its entries by power
    /// ID.
    /// </summary>
    protected List<Power> trainingPowerList = new List<Power>();//修炼属性列表

    public GameHero()
    {
        // Heroes always carry the player actor type, which matches GetBattleTeam returning the
        // player team.
        type = ACTOR_TYPE.TYPE_PLAYER;
    }

    public GameGuild Guild
    {
        get { return guildBelong; }
        set { guildBelong = value; }
    }
    public CSVHero TableHero
    {
        get { return tableHero; }
    }

    public int AllTalent
    {
        set { allTalent = value; }
        get { return allTalent;}
    }

  
    public int MaxExp
    {
        // Read from the experience table for the current Level on every access, rather than from
        // the maxExp field.
        get {return CSVLoader.GetHeroExpMax(Level); }
    }
    public int CurExp
    {
        set{ curExp = value; }
        get { return curExp; }
    }
    
    public int RemainTalentPoint
    {
        set { remainTalent = value; }
        get { return remainTalent; }
    }

    public int Skill1ID
    {
        get { return skill1ID; }
        set { skill1ID = value; }
    }
    public int Skill2ID
    {
        get { return skill2ID; }
        set { skill2ID = value; }
    }
    public int Skill3ID
    {
        get { return skill3ID; }
        set { skill3ID = value; }
    }
    public int GetCombatAmount()
    {
        // The combat figure is MaxHP alone.
        return MaxHP;
    }

    //开放高级属性
    public override int GetAttribute(Attribute_Type attrType)
    {
        // Each case builds a base value, then hands it to CalAttributeWithPowerValue with a flat
        // power ID, a percent power ID (0 for none) and bounds. Types that are not handled here
        // fall to the base class, but only after the table check below.
        float value = 0;
        CSVHero dateBase = tableHero;
        // Without a hero row, every attribute reads 0, including those the base class would
        // handle, because the return comes before the switch.
        if (dateBase == null)
        {
            Debug.LogError("GameHero.GetAttribute() ERROR, tableHero is null, tableID = " + tableID);
            return 0;
        }

        switch (attrType)
        {
            case Attribute_Type.maxHP:
                // Inside a battle, a positive maxHP_Battle is returned as is, skipping table
                // growth, extras and every power bonus. A stored value of 0 or less falls through
                // to the normal formula. MP and move speed follow the same rule.
                if (GameWorld.GlobalBattle != null && maxHP_Battle > 0)
                {
                    return maxHP_Battle;
                }
                // Example: hpvalue 120000 and hpgrow 1500 at Level 3 give 1200 + 15 × 2 = 1230,
                // before addHP and bonuses.
                value = GetGrowAttrFloat(dateBase.d100_hpvalue, dateBase.d100_hpgrow);
                value += addHP;
                // 104 is the flat power ID and 105 the percent ID for max HP. A min of 1 and a max
                // of Int32.MaxValue are the bounds passed on for the final value.
                return CalAttributeWithPowerValue(value, 0, 104, 105, 1, Int32.MaxValue);

            case Attribute_Type.maxMP:
                if (GameWorld.GlobalBattle != null && maxMP_Battle > 0)
                {
                    return maxMP_Battle;
                }
                value = GetGrowAttrFloat(dateBase.d100_mpvalue, dateBase.d100_mpgrow);
                value += addMP;
                // MP uses power IDs 108 and 109, and passes 60000 as its upper bound instead of
                // Int32.MaxValue.
                return CalAttributeWithPowerValue(value, 0, 108, 109, 1, 60000);

            case Attribute_Type.MoveSpeed:
                if (GameWorld.GlobalBattle != null && moveSpeed_Battle > 0)
                {
                    return moveSpeed_Battle;
                }
                // Move speed has no level growth: it is the table speed plus addMoveSpeed, with
                // bounds of 100 and 2000.
                value = dateBase.speed;
                value += addMoveSpeed;
                return CalAttributeWithPowerValue(value, 0, 118, 119, 100, 2000);

            case Attribute_Type.Str:
                // Str, Agi and Ilt share one pattern: level growth plus the extra, with flat and
                // percent IDs 112/113, 114/115 and 116/117.
                value = GetGrowAttrFloat(dateBase.d100_nstr, dateBase.d100_nstrgrow);
                value += addStr;
                return CalAttributeWithPowerValue(value, 0, 112, 113, 1, 60000);

            case Attribute_Type.Agi:
                value = GetGrowAttrFloat(dateBase.d100_agi, dateBase.d100_agigrow);
                value += addAgi;
                return CalAttributeWithPowerValue(value, 0, 114, 115, 1, 60000);

            case Attribute_Type.Ilt:
                value = GetGrowAttrFloat(dateBase.d100_ilt, dateBase.d100_iltgrow);
                value += addIlt;
                return CalAttributeWithPowerValue(value, 0, 116, 117, 1, 60000);

            case Attribute_Type.Atk:
                value = GetGrowAttrFloat(dateBase.d100_atk, dateBase.d100_atkgrow);
                value += addAtk;
                // attackValue collects the share of attack that comes from the three stats. Each
                // stat is a full GetAttribute call of its own, so stat bonuses count here. Integer
                // division truncates: Str 55 with Atk_From_Str 150 gives 8250 / 100 = 82.
                int attackValue = 0;
                attackValue += GetAttribute(Attribute_Type.Str) * GetAttribute(Attribute_Type.Atk_From_Str) / 100;
                attackValue += GetAttribute(Attribute_Type.Agi) * GetAttribute(Attribute_Type.Atk_From_Agi) / 100;
                attackValue += GetAttribute(Attribute_Type.Ilt) * GetAttribute(Attribute_Type.Atk_From_Ilt) / 100;
                // attackValue enters as the flat bufferValue, so it is added after the percentage
                // step and is not scaled by attack percent bonuses.
                return CalAttributeWithPowerValue(value, attackValue, 120, 121, 1, Int32.MaxValue);

            case Attribute_Type.Def:
                value = GetGrowAttrFloat(dateBase.d100_def, dateBase.d100_defgrow);
                value += addDef;
                return CalAttributeWithPowerValue(value, 0, 122, 123, 1, Int32.MaxValue);

            case Attribute_Type.Critical:
                // Critical and Toughness have no level growth. They start from the table value
                // plus the extra, with a lower bound of 0.
                value = dateBase.crit;
                value += addCritical;
                return CalAttributeWithPowerValue(value, 0, 124, 125, 0, 60000);

            case Attribute_Type.Toughness:
                value = dateBase.toughness;
                value += addToughness;
                return CalAttributeWithPowerValue(value, 0, 126, 127, 0, Int32.MaxValue);

            case Attribute_Type.Frozen_Def:
                // The elemental defences use the integer growth helper and have only a flat ID.
                // The training, skill and equipment lookups return 0 for the percent ID 0, so none
                // of them adds a percentage.
                value = GetGrowAttr(dateBase.frozen_def, dateBase.frozen_defgrow);
                value += addFrozenDef;
                return CalAttributeWithPowerValue(value, 0, 129, 0, 0, Int32.MaxValue);

            case Attribute_Type.Burning_Def:
                value = GetGrowAttr(dateBase.burning_def, dateBase.burning_defgrow);
                value += addBurningDef;
                return CalAttributeWithPowerValue(value, 0, 131, 0, 0, Int32.MaxValue);

            case Attribute_Type.Posion_Def:
                value = GetGrowAttr(dateBase.poison_def, dateBase.poison_defgrow);
                value += addPosionDef;
                return CalAttributeWithPowerValue(value, 0, 133, 0, 0, Int32.MaxValue);

            case Attribute_Type.Paralysis_Def:
                value = GetGrowAttr(dateBase.paralysis_def, dateBase.paralysis_defgrow);
                value += addParalysisDef;
                return CalAttributeWithPowerValue(value, 0, 135, 0, 0, Int32.MaxValue);

            case Attribute_Type.Stiff_Def:
                // Stiff defence follows the elemental pattern but passes 60000 as its upper bound.
                value = GetGrowAttr(dateBase.ankylosing, dateBase.ankylosinggrow);
                value += addStiffDef;
                return CalAttributeWithPowerValue(value, 0, 136, 0, 0, 60000);

            case Attribute_Type.Dodge_Distance:
                // Dodge distance and dodge time take the table value plus the extra, with no
                // growth and a lower bound of 1.
                value = dateBase.avoidvalue;
                value += addDodgeDis;
                return CalAttributeWithPowerValue(value, 0, 138, 0, 1, 60000);

            case Attribute_Type.Dodge_Time:
                value = dateBase.invvalue;
                value += addDodgeTime;
                return CalAttributeWithPowerValue(value, 0, 139, 0, 1, 60000);

            case Attribute_Type.Dmg_Human:
                // The table holds one damage bonus and a type. Only the attribute whose dmgtype
                // matches gets dmgvalue; for example, dmgtype 2 feeds Dmg_Biology_Normal, and the
                // other two start at 0.
                value = 0;
                if (dateBase.dmgtype == 1)
                {
                    value = dateBase.dmgvalue;
                }
                return CalAttributeWithPowerValue(value, 0, 140, 0, 0, Int32.MaxValue);

            case Attribute_Type.Dmg_Biology_Normal:
                value = 0;
                if (dateBase.dmgtype == 2)
                {
                    value = dateBase.dmgvalue;
                }
                return CalAttributeWithPowerValue(value, 0, 141, 0, 0, Int32.MaxValue);

            case Attribute_Type.Dmg_Biology_Magic:
                value = 0;
                if (dateBase.dmgtype == 3)
                {
                    value = dateBase.dmgvalue;
                }
                return CalAttributeWithPowerValue(value, 0, 142, 0, 0, Int32.MaxValue);
            
            case Attribute_Type.Frozen_Added:
                // The four added-effect attributes have no table part. They are the server extra
                // plus flat bonuses under IDs 128, 130, 132 and 134.
                value = addFrozen;
                return CalAttributeWithPowerValue(value, 0, 128, 0, 0, Int32.MaxValue);
            
            case Attribute_Type.Burning_Added:
                value = addBurning;
                return CalAttributeWithPowerValue(value, 0, 130, 0, 0, Int32.MaxValue);
            
            case Attribute_Type.Posion_Added:
                value = addPosion;
                return CalAttributeWithPowerValue(value, 0, 132, 0, 0, Int32.MaxValue);

            case Attribute_Type.Paralysis_Added:
                value = addParalysis;
                return CalAttributeWithPowerValue(value, 0, 134, 0, 0, Int32.MaxValue);

            case Attribute_Type.Def_Human:
                // value is still 0 at this point, so these six results come entirely from flat
                // bonuses registered under their power IDs.
                return CalAttributeWithPowerValue(value, 0, 143, 0, 0, Int32.MaxValue);

            case Attribute_Type.Def_Biology_Normal:
                return CalAttributeWithPowerValue(value, 0, 144, 0, 0, Int32.MaxValue);

            case Attribute_Type.Def_Biology_Magic:
                return CalAttributeWithPowerValue(value, 0, 145, 0, 0, Int32.MaxValue);

            case Attribute_Type.Atk_From_Str:
                // These three feed the Atk case as percentages: a result of 100 turns each stat
                // point into one attack point.
                return CalAttributeWithPowerValue(value, 0, 146, 0, 0, 60000);

            case Attribute_Type.Atk_From_Agi:
                return CalAttributeWithPowerValue(value, 0, 147, 0, 0, 60000);

            case Attribute_Type.Atk_From_Ilt:
                return CalAttributeWithPowerValue(value, 0, 148, 0, 0, 60000);
          
            default:
                // Reached only when tableHero is present.
                return base.GetAttribute(attrType);
        }
    }


    private float GetGrowAttrFloat(int value, int grow)
    {
        // The table stores values ×100. For example, value 1250 and grow 300 at Level 4 give 12.5
        // + 3 × 3 = 21.5. At Level 1 only the base remains.
        float value1 = value / 100.0f;
        float value2 = grow/100.0f * (Level - 1);

        float result = value1 + value2;

        return result;
    }
    private int GetGrowAttr(int value, int grow)
    {
        // The unscaled integer variant: value 20 and grow 5 at Level 3 give 20 + 5 × 2 = 30.
        int result = value + grow * (Level - 1);

        return result;
    }
    private int CalAttributeWithPowerValue(float baseValue, float bufferValue, int powerID, int powerIDPercent, int min = 0, int max = Int32.MaxValue)
    {
        // The steps run in a fixed order: the base plus the flat training bonus, then the summed
        // percentage from every source, then the flat bonuses from skills, equipment, guild and
        // godhood, then rounding, then the bounds. Training flat bonuses are the only flat ones
        // that the percentage scales.
        float result = baseValue;
        float value2 = 0;

        //基础值
        result += getTrainingPowerValue(powerID);
        // value2 collects percentage points from training, passive skills, equipment, guild
        // skills, godhood and buffs, all under the percent ID.
        value2 += getTrainingPowerValue(powerIDPercent);

        value2 += GetSkillPowerValue(powerIDPercent);
        value2 += GetEquipItemPowerValue(powerIDPercent);
        
        if (guildBelong != null)
        {
            value2 += guildBelong.GetSkillPowerValue(powerIDPercent);
        }

        value2 += getGodPower(powerIDPercent);
        value2 += getBuffPower(powerIDPercent);


        // Example: base 100 with 20 flat from training gives 120; 10 percent in total adds 12,
        // giving 132.
        result += result * value2 / 100;

        //附加值
        bufferValue += GetSkillPowerValue(powerID);
        bufferValue += GetEquipItemPowerValue(powerID);

        if (guildBelong != null)
        {
            bufferValue += guildBelong.GetSkillPowerValue(powerID);
        }

        bufferValue += getGodPower(powerID);
        bufferValue += getBuffPower(powerID);

        // Continuing the example, a flat 5 from equipment gives 137. Flat bonuses added here never
        // get the percentage.
        result += bufferValue;

        // The cast truncates toward zero, and .5 or more rounds up: 136.6 becomes 137 and 136.4
        // becomes 136.
        int result2 = (int)result;
        if (result - result2 >= 0.5f)
        {
            result2++;
        }

        // The rounded value is passed to Utility.SumValue together with this attribute's min and
        // max.
        result2 = Utility.SumValue(result2, 0, min, max);
               
        return result2;
    }
    private int getTrainingPowerValue(int power)
    {
        // A power ID of 0 or less means no such bonus, which is how attributes without a percent
        // ID get 0 here.
        if (power <= 0)
        {
            return 0;
            
        }

        if (trainingPowerList == null)
        {
            return 0;
        }

        int result = 0;
        // Every entry with the matching ID is added, so duplicate IDs stack. Null entries are
        // skipped.
        for (int i = 0; i < trainingPowerList.Count; i++)
        {
            Power pow = trainingPowerList[i];
            if (pow == null)
            {
                continue;
            }

            if (pow.power_id == power)
            {
                result += pow.power_value;
            }
        }
        return result;
    }
    private int getBuffPower(int powerId)
    {           
        int result = 0;

        return result;
    }
    private int getGodPower(int powerId)
    {
        // With no godhood row the bonus is 0. Otherwise each of the six slots whose ID matches
        // adds its value, so one ID in two slots counts twice.
        if (tableGodhood == null)
        {
            return 0;
        }

        int result = 0;
        if (tableGodhood.power1 == powerId)
        {
            result += tableGodhood.power_value1;
        }
        if (tableGodhood.power2 == powerId)
        {
            result += tableGodhood.power_value2;
        }
        if (tableGodhood.power3 == powerId)
        {
            result += tableGodhood.power_value3;
        }
        if (tableGodhood.power4 == powerId)
        {
            result += tableGodhood.power_value4;
        }
        if (tableGodhood.power5 == powerId)
        {
            result += tableGodhood.power_value5;
        }
        if (tableGodhood.power6 == powerId)
        {
            result += tableGodhood.power_value6;
        }

        return result;
    }
    
    //获取天赋的加成，传入key为 独立增益代号*100+运算方式 -- 因为动态的技能所以独立出来
    private int GetSkillPowerValue(int power)
    {
        // Only passive skills contribute. Each passive skill reports its own value for the power
        // ID, and the values are summed.
        if (power <= 0)
        {
            return 0;
        }
        if (skillList == null)
        {
            return 0;
        }
        int value = 0;
        foreach (var skill in skillList.Values)
        {
            if (skill == null)
            {
                continue;
            }
            if (skill.SkillType == e_type_skill.Passive)
            {
                value += skill.GetPowerValue(power);
            }
        }
        return value;
    }

    //获取装备的力量加成 -- 装备是动态的 不能取静态 所以独立出来
    private float GetEquipItemPowerValue(int power)
    {
        // Equipment comes from the guild's item list for this hero's RoleID. The result is 0
        // without a guild or list, null items are skipped, and the sum stays float because items
        // may return fractional values.
        if (power <= 0)
        {
            return 0;
        }
        if (guildBelong == null)
        {
            return 0;
        }
        List<ActorItem> itemList = guildBelong.GetItemListByRoleId(RoleID);
        if (itemList == null)
        {
            return 0;
        }
        float result = 0;
        for (int i = 0; i < itemList.Count; i++)
        {
            ActorItem item = itemList[i];
            if (item == null)
            {
                continue;
            }
            result += item.GetPowerValue(power);
        }
        return result;
    }

    public static GameHero CreateTableHero(int heroID, e_type_heroGrade grade)
    {
        // Builds a fresh level-1 hero from the table alone, with no server data. It sets the ID
        // and grade first because CheckTable, called through InitParam, looks the row up by them.
        GameHero hero = (GameHero)CreateGameActor(ACTOR_TYPE.TYPE_PLAYER);
        hero.tableID = heroID;
        hero.grade = grade;
        hero.Level = 1;
        hero.InitParam();

        // This step must follow InitParam: until the hero row is loaded, GetAttribute returns 0,
        // and the hero would start with empty HP and MP.
        hero.CurHP = hero.MaxHP;
        hero.CurMP = hero.MaxMP;

        return hero;
    }

    public static GameHero CreateBaseHero(HeroBase data)
    {
        // Fills identity, level, experience and grade from server data before InitParam, so
        // CheckTable can find the matching row.
        GameHero hero = (GameHero)CreateGameActor(ACTOR_TYPE.TYPE_PLAYER);
        hero.UpdateAttributeBase(data);
        hero.InitParam();
        return hero;
    }

    public override void InitParam()
    {
        // Base initialisation runs first, then the hero and godhood rows are loaded.
        base.InitParam();

        CheckTable();
    }
    public void CheckTable()
    {
        // The hero row is fetched again only when it is missing or its grade differs from Grade. A
        // different TableID with the same grade keeps the cached row. A failed lookup leaves
        // tableHero null and logs an error.
        int gradeNum = (int)Grade;
        if (tableHero == null || tableHero.grade != gradeNum)
        {
            tableHero = CSVHero.GetHero(TableID, gradeNum);
            if (tableHero == null)
            {
                Debug.LogError("tableHero = null TableID=" + TableID + " grade=" + gradeNum);
            }
        }

        // The godhood row is refreshed only when both godId and godLevel are positive and the
        // cached row does not match them. Otherwise tableGodhood is left as it was.
        if (godId > 0 && godLevel > 0)
        {
            if (tableGodhood == null || tableGodhood.godid != godId || tableGodhood.level != godLevel)
            {
                tableGodhood = CSVHero_godhood.GetHero_godhood(godId, godLevel);
                if (tableGodhood == null)
                {
                    Debug.LogError("tableGodhood = null godId=" + godId + " godLevel=" + godLevel);
                }
            }
        }
    }

    public override List<Combo> GetUseComboList()
    {
        // The result holds one Combo per distinct combo ID, taken from the skills chosen below.
        // The dictionary removes duplicates when several skills share a combo.
        List<Combo> result = new List<Combo>();
        Dictionary<int, Combo> comboHash = new Dictionary<int, Combo>();

        //如果是我方副将刷怪的话
        if (GuildID == GameWorld.MyGuild.GlobalID)
        {
            //遍历主要技能
            for (int i = (int)e_type_skill_usePos.pos_roll; i <= (int)e_type_skill_usePos.pos_skill3; i++)
            {
                // For heroes of the player's own guild, only the equipped slots are used, from
                // pos_roll through pos_skill3 in enum value order. Empty slots give null and are
                // ignored.
                ActorSkill skill = GetSkillByPos((e_type_skill_usePos)i);
                AddCombo(skill, comboHash);
            }
        }
        else	//怪物直接遍历技能列表生成player，疲劳打击用的
        {
            // For any other guild, every skill the actor holds contributes its combo.
            foreach (var skill in skillList.Values)
            {
                AddCombo(skill, comboHash);
            }
        }

        // The order of the result follows dictionary enumeration, not slot order.
        foreach (var item in comboHash.Values)
        {
            result.Add(item);
        }

        return result;
    }

    private void AddCombo(ActorSkill skill, Dictionary<int, Combo> comboHash)
    {
        // A null skill, or a combo ID without a Combo record, adds nothing. When two skills share
        // a combo ID, the first one seen is kept.
        if (skill != null)
        {
            Combo comboData = Combo.GetComboByID(skill.ComboID);
            if (comboData == null)
            {
                return;
            }
            if (!comboHash.ContainsKey(skill.ComboID))
            {
                comboHash.Add(skill.ComboID, comboData);
            }
        }
    }


    public override List<ModelCollider> GetNormalAttackFirstCollider()
    {
        // Resolves the normal attack slot to its combo and returns that combo's first attack
        // colliders. It returns null if either the skill or the combo is missing.
        ActorSkill skill = GetSkillByPos(e_type_skill_usePos.pos_attack);
        if (skill == null)
        {
            return null;
        }

        Combo combodata = Combo.GetComboByID(skill.ComboID);
        if (combodata == null)
        {
            return null;
        }

        return combodata.GetFirstAttackColliderList();
    }

    
    
    
    
    public override void LoadDataAIState()
    {
        
        //主角且不是副将，就不用加AI state List这在编辑器里
        if (GuildID == GameWorld.MyGuild.GlobalID && this != GameWorld.GlobalBattle.HeroLeader)
        {
            // The AI state list is loaded only for heroes of the player's own guild that are not
            // the battle's leader hero. Other heroes keep whatever list they already had.
            data_ai_state_list= Singleton<AIManager>.Instance.GetAIStateList(GetAIName());
            
        }
    }

    public override int GetAIName()
    {
        // Reads tableHero directly, so it needs CheckTable to have found a row.
        return tableHero.ai_name;
    }

    public override void DoBattleUpdate(int deltaTime)
    {
        // The base update runs first, then MP is recovered for the same elapsed time.
        base.DoBattleUpdate(deltaTime);
        LogicMP(deltaTime);
    }
    
    //MP恢复
    private void LogicMP(int deltaTime)
    {
        // Each tick does one of three things, checked in order. It counts down a pause, resets MP
        // from below zero, or adds regeneration. The gasp flag is cleared on the first tick after
        // a pause ends.
        if (mpStopTime > 0)
        {
            mpStopTime -= deltaTime;
            return;
        }

        // The gasp state ends together with the pause, and the UI is told that MP has resumed
        // exactly once per gasp.
        if (FightGameObj.IsGasp)
        {
            FightGameObj.IsGasp = false;
            UnityHandler.DoMPResumeNotify();
        }

        // Negative MP is not regenerated step by step. It jumps to MaxMP × MP_MAX_RECOVER, and
        // normal regeneration starts on the next tick.
        if (curMP < 0)
        {
            curMP = MaxMP*SettingManager.MP_MAX_RECOVER;
            return;

        }
        // deltaTime is treated as milliseconds. For example, 100 ms, MaxMP 1000 and MP_RECOVER
        // 0.05 add 0.1 × 1000 × 0.05 = 5 MP. The result is capped at MaxMP.
        float mpAdd = deltaTime/1000f*MaxMP*SettingManager.MP_RECOVER;
        curMP += mpAdd;
        if (curMP > MaxMP)
        {
            curMP = MaxMP;
        }
    }

    //扣除技能的MP
    public void DeductMP(int mp, int ani_time)
    {
        // mp is added, so a cost must arrive negative. If MP falls below zero, the pause lasts
        // GASP_TIME plus the skill's animation time. With GASP_TIME 2000 and ani_time 500, LogicMP
        // blocks regeneration for 2500 and then applies the negative-MP reset.
        curMP += mp;
        if (curMP < 0)
        {
            mpStopTime = SettingManager.GASP_TIME + ani_time;
            FightGameObj.IsGasp = true;
            UnityHandler.DoMPNotEnoughNotify(SettingManager.GASP_TIME);

            
        }
    }

    //skillId 1-3:主动技能位置	  
    public void InitTalentSkill()
    {
        // Guarded by IsInitTalent, so repeated calls do not add the talents twice.
        if (IsInitTalent)
        {
            return;
        }
        IsInitTalent = true;

        // Takes every talent row for this hero's TableID, skipping rows at position 0, and wraps
        // each one in a TalentSkill bound to this hero.
        foreach (var dat in CSVHero_talents.CSVDataBase_Hero_talentss.Values)
        {
            if (dat == null)
            {
                continue;
            }
            if (dat.heroid != TableID)
            {
                continue;
            }
            if (dat.position == 0)
            {
                continue;
            }
            talentSkillList.Add(TalentSkill.CreateTalentSkill(dat,this));
        }
    }

   

    public void Destory()
    {
    }

   
    public void UpdateAttributeBase(HeroBase data)
    {
        // A field value of -1 means "not sent", and only the other fields are overwritten. Each
        // applied field is also appended to sb as text.
        StringBuilder sb = new StringBuilder();
        if (data.miniId!= -1)
        {
            id = data.miniId;
            sb.Append(",id = " + data.miniId);
        }
        if (data.guildId != -1)
        {
            guildID = data.guildId;
            sb.Append(",guildID = " + data.guildId);
        }
        if (data.tableId != -1)
        {
            tableID = data.tableId;
            sb.Append(",tableID = " + data.tableId);
        }
        if (data.level != -1)
        {
            // The level field is written directly. Attribute growth reads Level, so later
            // GetAttribute calls see the new level.
            level = data.level;
            sb.Append(",level = " + data.level);
        }
        if (data.curExp != -1)
        {
            curExp = data.curExp;
            sb.Append(",curExp = " + data.curExp);
        }
        if (data.grade != -1)
        {
            // The grade changes here without reloading tableHero. The matching row is only picked
            // up when CheckTable runs, for example through InitParam.
            grade = (e_type_heroGrade)data.grade;
            sb.Append(",grade = " + grade);
        }

    }

    //副本中 英雄共有的加属性方法 在巅峰战斗中生成怪物中也会用到
    public override void UpdateFightAttribute(FightObj data, CmdCode cmd)
    {
        // The base class applies its shared fields first. A hero grade of -1 keeps the current
        // grade.
        base.UpdateFightAttribute(data, cmd);

        if (data.heroGrade != -1)
        {
            grade = (e_type_heroGrade)data.heroGrade;
        }
    }
    public void UpdateAttribute(Proto_JavaNet.Hero data, CmdCode cmd)
    {
        // Marks full details as received, then applies the base fields before the hero-specific
        // ones.
        IsSendInfo = true;

        UpdateAttributeBase(data.@base);

        StringBuilder sb = new StringBuilder();
        if (data.allTalent != -1)
        {
            allTalent = data.allTalent;
            sb.Append(",allTalent = " + data.allTalent);
        }

        List<Proto_JavaNet.HeroSkill> list = data.skills;
        // Every listed skill is created from its model ID and two level values and passed to
        // AddSkill. The list must not be null, since Count is read without a check.
        for (int i = 0; i < list.Count; i++)
        {
            Proto_JavaNet.HeroSkill skill = list[i];
            int modelId = skill.modelId;
            int level = skill.level;
            int skillgrade2 = skill.level2;

            ActorSkill aSkill = ActorSkill.CreateActorSkill(modelId, level, skillgrade2);
            AddSkill(aSkill);
        }
        if (data.skillid1 != -1)
        {
            skill1ID = data.skillid1;
            sb.Append(",skill1ID = " + data.skillid1);

        }
        if (data.skillid2!= -1)
        {
            skill2ID = data.skillid2;
            sb.Append(",skill2ID = " + data.skillid2);
        }
        if (data.skillid3 != -1)
        {
            skill3ID = data.skillid3;
            sb.Append(",skill3ID = " + data.skillid3);
        }

        if (data.remainTalent!= -1)
        {
            remainTalent = data.remainTalent;
            sb.Append(",remainTalent = " + data.remainTalent);
        }
        if (data.godId != -1)
        {
            godId = data.godId;
            sb.Append(",godId = " + data.godId);
           
        }
        if (data.godLevel != -1)
        {
            godLevel = data.godLevel;
            sb.Append(",godLevel = " + data.godLevel);
        }
        if (data.godElite != -1)
        {
            godElite = data.godElite;
            sb.Append(",godElite = " + data.godElite);
        }
        if (data.trainingCount != -1)
        {
            trainingCount = data.trainingCount;
            sb.Append(",trainingCount = " + data.trainingCount);
        }

        // Training powers are replaced only for the PRIME_INFO, HERO_ADD and HERO_INFO commands.
        // Other commands keep the current list whatever they carry.
        if (cmd == CmdCode.PRIME_INFO || cmd == CmdCode.HERO_ADD || cmd == CmdCode.HERO_INFO)
        {
            SetTrainingPowerList(data.trainingPowers);
        }
       


        // The extras follow the same -1 rule. They feed GetAttribute directly as flat additions to
        // the table base.
        if (data.addHp != -1)
        {
            addHP = data.addHp;
            sb.Append(",[addHp] = "+data.addHp);
        }
        if (data.addMagic!= -1)
        {
            addMP = data.addMagic;
            sb.Append(",[addMp] = " + data.addMagic);
        }
        if (data.addStr != -1)
        {
            addStr = data.addStr;
            sb.Append(",[addStr] = " + data.addStr);
        }
        if (data.addAgi != -1)
        {
            addAgi = data.addAgi;
            sb.Append(",[addAgi] = " + data.addAgi);
        }
        if (data.addIlt != -1)
        {
            addIlt = data.addIlt;
            sb.Append(",[addIlt] = " + data.addIlt);
        }
        if (data.addMove != -1)
        {
            addMoveSpeed = data.addMove;
            sb.Append(",[addSpeed] = " + data.addMove);
        }
        if (data.addAttk != -1)
        {
            addAtk = data.addAttk;
            sb.Append(",[addAtk] = " + data.addAttk);
        }
        if (data.addDef != -1)
        {
            addDef = data.addDef;
            sb.Append(",[addDef] = " + data.addDef);
        }
        if (data.addCritical != -1)
        {
            addCritical = data.addCritical;
            sb.Append(",[addCritical] = " + data.addCritical);
        }
        if (data.addToughness != -1)
        {
            addToughness = data.addToughness;
            sb.Append(",[addToughness] = " + data.addToughness);
        }
        if (data.addFrozenDef != -1)
        {
            addFrozenDef = data.addFrozenDef;
            sb.Append(",[addFrozenDef] = " + data.addFrozenDef);
        }
        if (data.addBurningDef != -1)
        {
            addBurningDef = data.addBurningDef;
            sb.Append(",[addBurningDef] = " + data.addBurningDef);
        }
        if (data.addPosionDef != -1)
        {
            addPosionDef = data.addPosionDef;
            sb.Append(",[addPosionDef] = " + data.addPosionDef);
        }
        if (data.addParalysisDef != -1)
        {
            addParalysisDef = data.addParalysisDef;
            sb.Append(",[addParalysisDef] = " + data.addParalysisDef);
        }
        if (data.addStiffDef != -1)
        {
            addStiffDef = data.addStiffDef;
            sb.Append(",[addStiffDef] = " + data.addStiffDef);
        }

        // Current HP and MP are written as sent, with no comparison against the maximums here.
        if (data.curHp != -1)
        {
            curHP = data.curHp;
            sb.Append(",curHp = " + data.curHp);
        }
        if (data.curMp != -1)
        {
            curMP = data.curMp;
            sb.Append(",curMp = " + data.curMp);
        }

        if (data.addFrozen != -1)
        {
            addFrozen = data.addFrozen;
            sb.Append(",[addFrozen] = " + data.addFrozen);
        }
        if (data.addBurning != -1)
        {
            addBurning = data.addBurning;
            sb.Append(",[addBurning] = " + data.addBurning);
        }
        if (data.addPosion != -1)
        {
            addPosion = data.addPosion;
            sb.Append(",[addPosion] = " + data.addPosion);
        }
        if (data.addParalysis != -1)
        {
            addParalysis = data.addParalysis;
            sb.Append(",[addParalysis] = " + data.addParalysis);
        }
        if (data.addDodgeDis != -1)
        {
            addDodgeDis = data.addDodgeDis;
            sb.Append(",[addDodgeDis] = " + data.addDodgeDis);
        }
        if (data.addDodgeTime != -1)
        {
            addDodgeTime = data.addDodgeTime;
              sb.Append(",[addDodgeTime] = " + data.addDodgeTime);
        }
    }

    public List<TalentSkill> GetTalentSkillList()
    {
        return talentSkillList;
    }

    public bool IsCostTalent()
    {
        // The spent amount is all minus remaining. With allTalent 10 and remainTalent 7, three
        // points are spent and IsCostTalent is true.
        return remainTalent < allTalent;
    }
    public int GetCostTalentPoint()
    {
        return allTalent-remainTalent;
    }
    public TalentSkill GetTalentSkill(int skillID)
    {
        // A linear search that returns the first talent skill with the given ID and skips null
        // entries. It returns null when there is no match.
        for (int i = 0; i < talentSkillList.Count; i++)
        {
            TalentSkill ts = talentSkillList[i];
            if (ts == null)
            {
                continue;
            }
            if (ts.SkillID == skillID)
            {
                return ts;
            }
        }

        return null;
    }

    public bool IsCaptain()
    {
        // The captain is the hero in the guild's first fight slot. A hero without a guild is never
        // captain.
        if (guildBelong == null)
        {
            return false;
        }

        return RoleID == guildBelong.FightHeroID1; 
    }

    public bool IsCanPlus()
    {
        return false;
    }
    public ActorItem GetEquipItem(e_type_item_sort type)
    {
        // Logs an error and returns null without a guild. Otherwise it returns the first equipped
        // item whose sort matches, or null.
        if (guildBelong == null)
        {
            Debug.LogError("GameHero.GetEquipItem() guildBelong is null!!!!!!!!!");
            return null;
        }
        List<ActorItem> itemList = guildBelong.GetItemListByRoleId(RoleID);
        for (int i = 0; i < itemList.Count; i++)
        {
            ActorItem aItem = itemList[i];
            if (aItem.SortType == type)
            {
                return aItem;
            }
        }

        return null;
    }
    public int GetReputation()
    {
        return 120;
    }

   

    public override string GetName()
    {
        // Text getters return an empty string, and numeric getters return 0, while the hero row is
        // missing.
        if (tableHero == null)
        {
			return string.Empty;
        }
        return tableHero.strname;
    }

    public string GetStory()
    {
        if (tableHero == null)
        {
			return string.Empty;
        }
        return tableHero.strinfo;
    }

    public override int GetJob()
    {
        if (tableHero == null)
        {
            return 0;
        }
        return tableHero.job;
    }
   
    public override int GetIcon()
    {
        if (tableHero == null)
        {
            return 0;
        }
        return tableHero.icon;
    }

    public override int GetModelID()
    {
        if (tableHero == null)
        {
            return 0;
        }
        return tableHero.model;
    }

    public override e_type_battle_team GetBattleTeam()
    {
        return e_type_battle_team.player;
    }

  
    public override int GetDownTime()
    {
        if (tableHero == null)
        {
            return 0;
        }
        return tableHero.downtime;
    }

    public override float GetFlySpeed()
    {
        if (tableHero == null)
        {
            return 0;
        }
        // Table values are stored ×100, so a fly speed of 250 becomes 2.5. Fly distance and radius
        // use the same scaling.
        return tableHero.fly_speed/100f;
    }

    public override float GetFlyDistance()
    {
        if (tableHero == null)
        {
            return 0;
        }
        return tableHero.fly_distance/100f;
    }

    public override float GetRadius()
    {
        // No null check here, unlike the neighbouring getters; tableHero must be loaded.
        return tableHero.radius/100f;
    }

    public float GetStrGrow()
    {
        // Growth per level in real units, matching what GetGrowAttrFloat adds for each level above
        // 1. For example, 300 becomes 3.
        return tableHero.d100_nstrgrow/100f;
    }

    public float GetAgiGrow()
    {
        return tableHero.d100_agigrow/100f;
    }

    public float GetIltGrow()
    {
        return tableHero.d100_iltgrow/100f;
    }

    public float GetAtkGrow()
    {
        return tableHero.d100_atkgrow/100f;
    }

    public float GetDefGrow()
    {
        return tableHero.d100_defgrow/100f;
    }

    public float GetHPGrow()
    {
        return tableHero.d100_hpgrow/100f;
    }

    public float GetMPGrow()
    {
        return tableHero.d100_mpgrow/100f;
    }

    public e_type_fight_hero_pos FightHeroPos
    {
        get
        {
            // The guild's slots are checked in order 1, 2, 3, and the first match wins. The guild
            // must be set, because it is read without a null check.
            if (guildBelong.FightHeroID1 == RoleID)
            {
                return e_type_fight_hero_pos.pos_1;
                

            }
            if (guildBelong.FightHeroID2 == RoleID)
            {
                return e_type_fight_hero_pos.pos_2;
                
            }
            if (guildBelong.FightHeroID3== RoleID)
            {
                return e_type_fight_hero_pos.pos_3;
            }
            return e_type_fight_hero_pos.none;
        }
    }

    public override ActorSkill GetSkillByPos(e_type_skill_usePos skillPos)
    {
        // Roll and normal attack come from the born-skill table for this hero's TableID and
        // position. The three active slots use the stored skill IDs. Any other position yields
        // null.
        int skillId = 0;
        switch (skillPos)
        {
            case e_type_skill_usePos.pos_roll:
			case e_type_skill_usePos.pos_attack:
				CSVBorn_skill data = CSVBorn_skill.GetBorn_skill (TableID, (int)skillPos);
				if (data == null)
				{
					return null;
				}
				skillId = data.skillid;
				break;
            case e_type_skill_usePos.pos_skill1:
				skillId = skill1ID;
				break;
            case e_type_skill_usePos.pos_skill2:
				skillId = skill2ID;
				break;
            case e_type_skill_usePos.pos_skill3:
				skillId = skill3ID;
				break;
            default:
                return null;
        }

        // The ID is resolved among the skills this actor holds. A slot ID with no held skill gives
        // whatever GetSkillById returns for it.
        ActorSkill res = GetSkillById (skillId);

		return res;
    }

    public ActorSkill GetBornSkillByPos(e_type_skill_usePos skillPos)
    {
        // Builds a new ActorSkill from the born-skill row, using its level and 0 for the second
        // level. It does not return one of the hero's held skills.
        CSVBorn_skill data = CSVBorn_skill.GetBorn_skill(TableID, (int)skillPos);
        if (data == null)
        {
            return null;
        }

        return ActorSkill.CreateActorSkill(data.skillid,data.skilllv,0);
    }
    public e_type_heroGrade Grade
    {
        get { return grade; }
        set { grade = value; }
    }
    public bool IsCanAdvanced()
    {
        return true;
    }

    public bool IsMaxGrade()
    {   
        // Grade_S is the top grade.
        return Grade == e_type_heroGrade.Grade_S;
    }

    public e_type_heroGrade GetNextGrade()
    {
        if (IsMaxGrade())
        {
            return e_type_heroGrade.Grade_S;
        }
        // Relies on grades being consecutive enum values. Grade_S maps to itself.
        return (e_type_heroGrade)((int)Grade + 1);
    }

    public int GetCurSprite()
    {
        if (guildBelong == null)
        {
            return 0;
        }
        // The amount of the hero's soul item held by the guild, or 0 without a guild. Compared
        // with GetAdvanceSprite, which is the amount the table requires.
        return guildBelong.GetItemCount(tableHero.soul);
    }

    public int GetAdvanceSprite()
    {
        return tableHero.soul_amount;
    }

    public string GetUpGradeInfo()
    {
        StringBuilder sb = new StringBuilder();
        // Each line shows the current value at Level and the growth per level. For example,
        // d100_nstr 1000 and d100_nstrgrow 200 at Level 2 read "12 + 2".
        sb.AppendLine("力量:" + GetGrowAttrFloat(tableHero.d100_nstr, tableHero.d100_nstrgrow) + " + " + GetStrGrow());
        sb.AppendLine("敏捷:" + GetGrowAttrFloat(tableHero.d100_agi, tableHero.d100_agigrow) + " + " + GetAgiGrow());
        sb.AppendLine("智力:" + GetGrowAttrFloat(tableHero.d100_ilt, tableHero.d100_iltgrow) + " + " + GetIltGrow());
        sb.AppendLine("生命:" + GetGrowAttrFloat(tableHero.d100_hpvalue, tableHero.d100_hpgrow) + " + " + GetHPGrow());
        sb.AppendLine("耐力:" + GetGrowAttrFloat(tableHero.d100_mpvalue, tableHero.d100_mpgrow) + " + " + GetMPGrow());
        sb.AppendLine("攻击:" + GetGrowAttrFloat(tableHero.d100_atk, tableHero.d100_atkgrow) + " + " + GetAtkGrow());
        sb.AppendLine("防御:" + GetGrowAttrFloat(tableHero.d100_def, tableHero.d100_defgrow) + " + " + GetDefGrow());
        return sb.ToString();
    }

    #region trainingPower

    public int TrainingCount
    {
        get { return trainingCount; }
    }

    public List<Power> TrainingPowerList
    {
        get { return trainingPowerList; }
    }

    //设置修炼属性列表
    public void SetTrainingPowerList(List<HeroTraining> list)
    {
        // The old entries are always cleared first, so the list mirrors the latest server data
        // exactly. A null list would throw after the clear.
        ClearTrainingPowerList();
        for (int i = 0; i < list.Count; i++)
        {
            trainingPowerList.Add(new Power(list[i]));
        }
    }

    public void ClearTrainingPowerList()
    {
        trainingPowerList.Clear();
    }

    #endregion trainingPower

    #region GodHood

    public int GodhoodLevel
    {
        get { return godLevel; }
        set { godLevel = value; }
    }
    public int GodhoodElite
    {
        get { return godElite; }
        set { godElite = value; }
    }

    public int GetGodhoodNeedEliteByLevel(int level)
    {
        // The elite still needed is the requirement minus what has been spent. A requirement of
        // 500 with 320 spent gives 180. It returns -1 when there is no godhood or the requirement
        // is 0 or less.
        int eliteNum = GetGodhoodEliteByLevel(level);
        if (eliteNum <= 0)
        {
            return -1;
        }
        return eliteNum - godElite;
    }

    public int GetGodhoodEliteByLevel(int level)
    {
        // Returns -1 without a godhood ID and 0 when the level has no row. Callers treat both as
        // "no requirement".
        if (godId <= 0)
        {
            return -1;
        }
        CSVHero_godhood godhood = CSVHero_godhood.GetHero_godhood(godId, level);
        if (godhood == null)
        {
            return 0;
        }
        return godhood.elite;
    }

    public bool IsGodhoodMaxLevel()
    {
        return true;
    }

    public bool IsCanGodhoodUp()
    {
        return true;
    }


    public int GetGodhoodIcon()
    {
        if (tableGodhood == null)
        {
            return -1;
        }
        return tableGodhood.icon;
    }

    public int GetGodhoodPrefab()
    {
        if (tableGodhood == null)
        {
            return -1;
        }
        return tableGodhood.big_icon;
    }

    public string GetGodhoodName()
    {
        if (tableGodhood == null)
        {
			return string.Empty;
        }
        return tableGodhood.strname;
    }

    public string GetGodhoodNextEliteText()
    {
        // Uses the current godLevel row's requirement as the target. Spent 320 against 500 reads
        // "320/500", and no positive requirement gives an empty string.
        int nextElite = GetGodhoodEliteByLevel(godLevel);
        if (nextElite <= 0)
        {
            return string.Empty;
        }
        return godElite + "/" + nextElite;
    }

    public string GetGodhoodPowerTextByLevel(int level)
    {
        CSVHero_godhood godhood = CSVHero_godhood.GetHero_godhood(godId, level);
        if (godhood == null)
        {
            return string.Empty;
        }
        StringBuilder sb = new StringBuilder();
        // One line is added for each of the six slots whose power ID is positive, so unused slots
        // produce nothing.
        if (godhood.power1 > 0)
        {
            sb.AppendLine(Power.GetPowerMsg(godhood.power1, godhood.power_value1, false));
        }
        if (godhood.power2 > 0)
        {
            sb.AppendLine(Power.GetPowerMsg(godhood.power2, godhood.power_value2, false));
        }
        if (godhood.power3 > 0)
        {
            sb.AppendLine(Power.GetPowerMsg(godhood.power3, godhood.power_value3, false));
        }
        if (godhood.power4 > 0)
        {
            sb.AppendLine(Power.GetPowerMsg(godhood.power4, godhood.power_value4, false));
        }
        if (godhood.power5 > 0)
        {
            sb.AppendLine(Power.GetPowerMsg(godhood.power5, godhood.power_value5, false));
        }
        if (godhood.power6 > 0)
        {
            sb.AppendLine(Power.GetPowerMsg(godhood.power6, godhood.power_value6, false));
        }
        return sb.ToString();
    }

    public string GetGodhoodInfo()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("TODO Power模块待做");
        sb.AppendLine("生命3000" + " +20" );
        sb.AppendLine("耐力3215" + " +50" );
        sb.AppendLine("攻击543" + " +64" );
        sb.AppendLine("防御65" + " +22");
        sb.AppendLine("力量34" + " +62" );
        sb.AppendLine("暴击3415" +" +12");
        return sb.ToString();
    }


     #endregion GodHood


    ///获取主动技能列表, changeID 技能替换界面中列表阔刷新调用  
    #region  SkillPanel

    public List<ActorSkill> GetActivelySkillList(int changeID)
    {
        // Collects held skills that can be used actively, leaving out changeID and any skill
        // without a matching talent entry. The order follows skillList enumeration.
        List<ActorSkill> list = new List<ActorSkill>();
        foreach (var vSkill in skillList.Values)
        {
            if (vSkill == null || !vSkill.IsCanUseActively())
            {
                continue;
            }

            int skillId = vSkill.SkillID;
            if (skillId == changeID)
            {
                continue;
            }
            if (GetTalentSkill(skillId) == null)//没有装配到战场对应位置
            {
                continue;
            }
            list.Add(vSkill);
        }
        return list;
    }

    #endregion SkillPanel



    #region 详细属性

    public string GetDetailInfo()
    {
        StringBuilder sb = new StringBuilder();
        // Every line is built from the title-colon text pattern. Main stats add the per-level
        // growth through formatValue.
        string formatTitle = Singleton<GameText>.Instance.GetText(eGameText.Title_Colon);
        string formatValue = "{0}---" + Singleton<GameText>.Instance.GetText(eGameText.Growing) + ":{1}";
        sb.AppendLine(string.Format(formatTitle,
    Power.GetPowerName(Power.ConvertType(Attribute_Type.Str)), (string.Format(formatValue, GetAttribute(Attribute_Type.Str), GetStrGrow()))));
        sb.AppendLine(string.Format(formatTitle,
         Power.GetPowerName(Power.ConvertType(Attribute_Type.Agi)), (string.Format(formatValue, GetAttribute(Attribute_Type.Agi), GetAgiGrow()))));
        sb.AppendLine(string.Format(formatTitle,
             Power.GetPowerName(Power.ConvertType(Attribute_Type.Ilt)), (string.Format(formatValue, GetAttribute(Attribute_Type.Ilt), GetIltGrow()))));
        sb.AppendLine(string.Format(formatTitle,
       Power.GetPowerName(Power.ConvertType(Attribute_Type.Atk)), (string.Format(formatValue, GetAttribute(Attribute_Type.Atk), GetAtkGrow()))));
        sb.AppendLine(string.Format(formatTitle,
            Power.GetPowerName(Power.ConvertType(Attribute_Type.Def)), (string.Format(formatValue, GetAttribute(Attribute_Type.Def), GetDefGrow()))));
        sb.AppendLine(string.Format(formatTitle,
            Power.GetPowerName(Power.ConvertType(Attribute_Type.maxHP)), (string.Format(formatValue, GetAttribute(Attribute_Type.maxHP), GetHPGrow()))));
        sb.AppendLine(string.Format(formatTitle,
          Power.GetPowerName(Power.ConvertType(Attribute_Type.maxMP)), (string.Format(formatValue, GetAttribute(Attribute_Type.maxMP), GetMPGrow()))));
        // Critical is shown through the percent text pattern. The remaining attributes are shown
        // as raw numbers.
        sb.AppendLine(string.Format(formatTitle,
        Power.GetPowerName(Power.ConvertType(Attribute_Type.Critical)), Singleton<GameText>.Instance.GetText(eGameText.Perctnt, GetAttribute(Attribute_Type.Critical))));
        sb.AppendLine(string.Format(formatTitle,
       Power.GetPowerName(Power.ConvertType(Attribute_Type.Toughness)), GetAttribute(Attribute_Type.Toughness)));
        sb.AppendLine(string.Format(formatTitle,
      Power.GetPowerName(Power.ConvertType(Attribute_Type.Frozen_Def)), GetAttribute(Attribute_Type.Frozen_Def)));
        sb.AppendLine(string.Format(formatTitle,
       Power.GetPowerName(Power.ConvertType(Attribute_Type.Burning_Def)), GetAttribute(Attribute_Type.Burning_Def)));
        sb.AppendLine(string.Format(formatTitle,
     Power.GetPowerName(Power.ConvertType(Attribute_Type.Posion_Def)), GetAttribute(Attribute_Type.Posion_Def)));
        sb.AppendLine(string.Format(formatTitle,
   Power.GetPowerName(Power.ConvertType(Attribute_Type.Paralysis_Def)), GetAttribute(Attribute_Type.Paralysis_Def)));
        sb.AppendLine(string.Format(formatTitle,
Power.GetPowerName(Power.ConvertType(Attribute_Type.Stiff_Def)), GetAttribute(Attribute_Type.Stiff_Def)));
        sb.AppendLine(string.Format(formatTitle,
Power.GetPowerName(Power.ConvertType(Attribute_Type.Dmg_Human)), GetAttribute(Attribute_Type.Dmg_Human)));
        sb.AppendLine(string.Format(formatTitle,
   Power.GetPowerName(Power.ConvertType(Attribute_Type.Dmg_Biology_Magic)), GetAttribute(Attribute_Type.Dmg_Biology_Magic)));
        sb.AppendLine(string.Format(formatTitle,
      Power.GetPowerName(Power.ConvertType(Attribute_Type.Dmg_Biology_Normal)), GetAttribute(Attribute_Type.Dmg_Biology_Normal)));
        sb.AppendLine(string.Format(formatTitle,
Power.GetPowerName(Power.ConvertType(Attribute_Type.Def_Human)), GetAttribute(Attribute_Type.Def_Human)));
        sb.AppendLine(string.Format(formatTitle,
Power.GetPowerName(Power.ConvertType(Attribute_Type.Def_Biology_Magic)), GetAttribute(Attribute_Type.Def_Biology_Magic)));
        sb.AppendLine(string.Format(formatTitle,
Power.GetPowerName(Power.ConvertType(Attribute_Type.Def_Biology_Normal)), GetAttribute(Attribute_Type.Def_Biology_Normal)));
        sb.AppendLine(string.Format(formatTitle,
Power.GetPowerName(Power.ConvertType(Attribute_Type.Frozen_Added)), GetAttribute(Attribute_Type.Frozen_Added)));
        sb.AppendLine(string.Format(formatTitle,
Power.GetPowerName(Power.ConvertType(Attribute_Type.Burning_Added)), GetAttribute(Attribute_Type.Burning_Added)));
        sb.AppendLine(string.Format(formatTitle,
Power.GetPowerName(Power.ConvertType(Attribute_Type.Posion_Added)), GetAttribute(Attribute_Type.Posion_Added)));
        sb.AppendLine(string.Format(formatTitle,
Power.GetPowerName(Power.ConvertType(Attribute_Type.Paralysis_Added)), GetAttribute(Attribute_Type.Paralysis_Added)));

        return sb.ToString();
    }

    //认详细属性
    public string GetSampleInfo()
    {
        StringBuilder sb = new StringBuilder();
        string formatTitle = Singleton<GameText>.Instance.GetText(eGameText.Title_Colon);
        // Shows level, job name, max HP and max MP.
        sb.AppendLine(string.Format(formatTitle,
Singleton<GameText>.Instance.GetText(eGameText.Lv),level));
        sb.AppendLine(string.Format(formatTitle,
Singleton<GameText>.Instance.GetText(eGameText.Job), Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_HeroJob, GetJob())));
        // 104 and 108 are the same flat power IDs that GetAttribute uses for max HP and max MP, so
        // the labels match those stats.
        sb.AppendLine(string.Format(formatTitle,
Power.GetPowerName(104), MaxHP));
        sb.AppendLine(string.Format(formatTitle,
           Power.GetPowerName(108), MaxMP));
        return sb.ToString();
    }

    #endregion 详细属性

    #region recruitfunc

    public int GetFixRecruitMoney()
    {
        // Returns -1 when the hero has no hiring row, and otherwise the row's fixed cost.
        CSVHero_employ item = CSVHero_employ.GetHero_employ(TableID);
        if (item == null)
        {
            return -1;
        }

        return item.money;
    }
    #endregion recruitfunc
}
