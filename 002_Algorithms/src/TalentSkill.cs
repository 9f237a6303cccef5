/*
 * Links one talent table row to the hero's actual skill. The current level is read from the hero
 * on each call and is 0 when unlearned. Cost, the hero level requirement and the lock check use
 * the skill row for the next level. GetTalentState checks in a fixed order: max level, then
 * locked, then no points, then learn or level up.
 */
using System.Text;

/// <summary>
/// 天赋特技（英雄技能树上的一格）
/// </summary>
public class TalentSkill : ActorSkill
{
    public enum TalentSkillState
    {
        Learn,              //可学习
        LevelUp,            //可升级
        UnEnoughPoint,      //技能点不足
        MaxLevel,           //已满级
        UnEnoughContidion,  //条件不足
    }

    private CSVHero_talents tableTalent;
    private GameHero hero;

    public static TalentSkill CreateTalentSkill(CSVHero_talents data, GameHero hero)
    {
        TalentSkill skill = new TalentSkill();
        skill.tableTalent = data;
        skill.hero = hero;
        // tableTalent and hero must be set first, because this reads the hero's skill level.
        skill.ResetTableData();
        return skill;
    }

    //技能树上的位置，每行5格
    public int Position
    {
        get { return tableTalent.position; }
    }

    public int MaxLevel
    {
        get { return tableTalent.maxlevel; }
    }

    //英雄身上该技能
    public ActorSkill GetHeroSkill(int skillId)
    {
        return hero.GetSkillById(skillId);
    }

    public int GetCurLevel()
    {
        ActorSkill skill = GetHeroSkill(tableTalent.skillid);
        if (skill == null)
        {
            return 0;
        }
        return skill.GetLevel();
    }

    public bool IsMaxLevel()
    {
        return GetCurLevel() >= MaxLevel;
    }

    //按英雄当前的技能等级刷新表数据，未学习时显示1级
    public void ResetTableData()
    {
        int level = GetCurLevel();
        SetProtoData(tableTalent.skillid, level > 0 ? level : 1, 0);
    }

    //前置技能（连线的上一格）
    public TalentSkill GetPreLineSkill()
    {
        // A prepos of 0 or below means no prerequisite. A prepos that matches no talent also
        // yields null.
        if (tableTalent.prepos <= 0)
        {
            return null;
        }
        foreach (TalentSkill skill in hero.GetTalentSkillList())
        {
            if (skill.Position == tableTalent.prepos)
            {
                return skill;
            }
        }
        return null;
    }

    //下一级需要的英雄等级
    private int GetNeedHeroLevel()
    {
        CSVSkill next = CSVSkill.GetSkill(tableTalent.skillid, GetCurLevel() + 1);
        if (next == null)
        {
            // Without a next-level row, there is no hero level requirement.
            return 0;
        }
        return next.reqlevel;
    }

    //学习或升级要付的银币：下一级的表数据
    public override int GetMoney3()
    {
        CSVSkill next = CSVSkill.GetSkill(tableTalent.skillid, GetCurLevel() + 1);
        return next == null ? 0 : next.money3;
    }

    //前置技能未学或英雄等级不足
    public bool IsLock()
    {
        TalentSkill pre = GetPreLineSkill();
        if (pre != null && pre.GetCurLevel() <= 0)
        {
            return true;
        }
        // A hero at level 9 is locked when the next level needs 10. With no next-level row the
        // requirement is 0, so only the prerequisite can lock it.
        return hero.Level < GetNeedHeroLevel();
    }

    public TalentSkillState GetTalentState()
    {
        // Checked first, so a maxed talent never reports locked or out of points.
        if (IsMaxLevel())
        {
            return TalentSkillState.MaxLevel;
        }
        if (IsLock())
        {
            return TalentSkillState.UnEnoughContidion;
        }
        if (hero.RemainTalentPoint <= 0)
        {
            return TalentSkillState.UnEnoughPoint;
        }
        if (GetCurLevel() <= 0)
        {
            return TalentSkillState.Learn;
        }
        return TalentSkillState.LevelUp;
    }

    public string GetConditionInfo()
    {
        StringBuilder sb = new StringBuilder();
        TalentSkill pre = GetPreLineSkill();
        // Uses the same two conditions as IsLock, one line each. The result is empty when neither
        // holds.
        if (pre != null && pre.GetCurLevel() <= 0)
        {
            sb.AppendLine("需要学习:" + pre.GetName());
        }
        int needLevel = GetNeedHeroLevel();
        if (hero.Level < needLevel)
        {
            sb.AppendLine("需要英雄等级:" + needLevel);
        }
        return sb.ToString();
    }
}
