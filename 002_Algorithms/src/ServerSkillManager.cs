/*
 * Handles hero skill commands: learning or raising a skill, resetting to birth skills, and placing
 * skills into three active slots. SetHeroBornSkillList is shared with
 * ServerHeroManager.CreateHero; it rebuilds a hero's skills and talent points from the birth-skill
 * table for the hero's TableID. Learning charges money1 and money3 through
 * ServerGuildManager.AddValue and takes one talent point.
 */
using System.Collections.Generic;
using Proto_JavaNet;

public class ServerSkillManager : Singleton<ServerSkillManager>
{
    public ServerSkillManager()
    {
    }

    //增加技能
    public void ProcessSkillLearn(int cmdCode, C2SHeroSkillLearn data)
    {
        int heroMiniId = data.heroMiniId;
        int skillId = data.skillId;
        GameGuild myGuild = GameWorld.MyGuild;
        GameHero curHero = myGuild.GetHeroByRoleId(heroMiniId);
        if (curHero == null)
        {
            LocalServer.SendCommontError(cmdCode,"找不到该英雄");
            return;
        }
        // An unknown skill is created at level 1; a known skill gains one base level and keeps its
        // ExLevel.
        ActorSkill skill = curHero.GetSkillById(skillId);
        if(skill == null)
        {
            skill = ActorSkill.CreateActorSkill(skillId, 1);
            curHero.AddSkill(skill);
        }
        else
        {
            skill.UpdateData(skill.BaseLevel + 1, skill.ExLevel);
        }
        // The cost is read from the skill after it was created or raised.
        Singleton<ServerGuildManager>.Instance.AddValue(ServerGuildManager.Attribute_type.money1, -skill.GetMoney1());
        Singleton<ServerGuildManager>.Instance.AddValue(ServerGuildManager.Attribute_type.money3, -skill.GetMoney3());
        //更新英雄技能点
        curHero.RemainTalentPoint -= 1;
        LocalServer.SendCommontSuccess(cmdCode);
    }

    //重置英雄技能，还原到最开始的技能map状态
    public void ProcessSkillReset(int cmdCode, C2SHeroSkillReset data)
    {
        int heroMiniId = data.heroMiniId;
        GameHero curHero = GameWorld.MyGuild.GetHeroByRoleId(heroMiniId);
        if (curHero == null)//没有这个英雄
        {
            LocalServer.SendCommontError(cmdCode,"找不到该英雄");
            return;
        }
        // Reset clears all skills and restores every talent point. The reply comes from
        // MsgHandler.doSkillResetResult instead of SendCommontSuccess.
        this.SetHeroBornSkillList(curHero);
        MsgHandler.doSkillResetResult();
    }

    //设置技能位置
    public void ProcessSkillSetPos(int cmdCode, C2SSetHeroSkillPos data)
    {
        int heroMiniId = data.heroMiniId;
        e_type_skill_usePos pos = (e_type_skill_usePos)data.pos;
        int skillId = data.skillId;
        GameHero curHero = GameWorld.MyGuild.GetHeroByRoleId(heroMiniId);
        if (curHero == null)
        {
            LocalServer.SendCommontError(cmdCode, "找不到该英雄");
            return;
        }
        // Use positions with numeric value 3, 4 or 5 map to slots 0, 1 and 2; any other position
        // is rejected.
        int position = (int)pos - 3;
        int[] skillArray = new int[3];
        skillArray[0] = curHero.Skill1ID;
        skillArray[1] = curHero.Skill2ID;
        skillArray[2] = curHero.Skill3ID;
        if (position < 0 || position >= skillArray.Length)
        {
            LocalServer.SendCommontError(cmdCode,"系统错误");
            return;
        }
        // A skill already in another slot swaps with the target, so [101,102,103] with 103 placed
        // in slot 0 becomes [103,102,101]. Unlike fight heroes, slots are not compacted.
        int move_id = -1;
        for (int i = 0; i < skillArray.Length; i++)
        {
            if (skillArray[i] == skillId)
            {
                move_id = i;
                break;
            }
        }
        int old_skill = skillArray[position];
        skillArray[position] = skillId;
        if (move_id >= 0)
        {
            skillArray[move_id] = old_skill;
        }
        //设置对应位置的技能
        for (int i = 0; i < skillArray.Length; i++)
        {
            int skillID = skillArray[i];
            switch (i)
            {
                case 0:
                    curHero.Skill1ID = skillID;
                    break;
                case 1:
                    curHero.Skill2ID = skillID;
                    break;
                case 2:
                    curHero.Skill3ID = skillID;
                    break;
            }
        }
        LocalServer.SendCommontSuccess(cmdCode);
    }

    public void SetHeroBornSkillList(GameHero hero)
    {
        if (hero == null)
        {
            return;
        }
        // Skills are cleared, and total and remaining talent are both set from the hero's current
        // level.
        hero.ClearSkillList();
        //设置可分配技能点
        hero.AllTalent = Singleton<ServerHeroManager>.Instance.GetHeroSkillPoint(hero.Level);
        hero.RemainTalentPoint = hero.AllTalent;
        //读表查出英雄出生技能列表
        List<CSVBorn_skill> skillList = this.GetHeroBornSkillList(hero.TableID);
        for (int i = 0; i < skillList.Count; i++)
        {
            CSVBorn_skill csvSkill = skillList[i];
            if (csvSkill == null)
            {
                continue;
            }
            ActorSkill skill = ActorSkill.CreateActorSkill(csvSkill.skillid, csvSkill.skilllv);
            hero.AddSkill(skill);
            // Each birth skill is added at its table level. Only positions skill1, skill2 and
            // skill3 also fill a slot, so skills for other positions, such as attack or roll, are
            // only added.
            e_type_skill_usePos pos = (e_type_skill_usePos)csvSkill.position;
            if (pos == e_type_skill_usePos.pos_skill1)
            {
                hero.Skill1ID = csvSkill.skillid;
            }
            else if (pos == e_type_skill_usePos.pos_skill2)
            {
                hero.Skill2ID = csvSkill.skillid;
            }
            else if (pos == e_type_skill_usePos.pos_skill3)
            {
                hero.Skill3ID = csvSkill.skillid;
            }
        }
    }

    //获取英雄可学技能列表
    private List<CSVBorn_skill> GetHeroBornSkillList(int heroID)
    {
        // Returns a new list of every birth-skill row for this hero, empty if none match.
        List<CSVBorn_skill> csvSkillList = new List<CSVBorn_skill>();
        foreach (CSVBorn_skill data in CSVBorn_skill.CSVDataBase_Born_skills.Values)
        {
            if (data.heroid != heroID)
            {
                continue;
            }
            csvSkillList.Add(data);
        }
        return csvSkillList;
    }
}
