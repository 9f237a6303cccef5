/*
 * Creates heroes, levels them, serializes them and rearranges the guild's three fight slots.
 * hero_create_id hands out RoleIDs to new heroes. FromBytes calls UpdateCreateID for every loaded
 * hero, so later heroes get RoleIDs above any loaded one. A hero's total talent points are the sum
 * of skill points over all hero-experience rows up to its level; after levelling, only the
 * difference is added to the remaining points. ToBytes and FromBytes share one order: eleven
 * scalar fields, then an Int16-counted skill list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Proto_JavaNet;

public class ServerHeroManager : Singleton<ServerHeroManager>
{
    /// <summary>
    /// Next RoleID to assign. It starts at 1, so 0 is never handed out, and the fight-slot code
    /// treats 0 or below as an empty slot.
    /// </summary>
    private int hero_create_id = 1;

    public ServerHeroManager()
    {
    }

    /// <summary>
    /// Keeps the counter above loaded IDs. With the counter at 5, loading 7 moves it to 8, while
    /// loading 3 leaves it at 5.
    /// </summary>
    private void UpdateCreateID(int heroMiniId)
    {
        if (heroMiniId >= hero_create_id)
        {
            hero_create_id = heroMiniId + 1;
        }
    }

    //设置战斗出场英雄
    public void ProcessSetFightHero(int cmdCode, C2SSetFithtHero data)
    {
        int heroMiniId = data.miniId;
        // The client's position is 1-based; after subtracting 1, only 0 to 2 are accepted.
        int position = data.position - 1;
        GameGuild myGuild = GameWorld.MyGuild;
        int[] heroArray = new int[3];
        heroArray[0] = myGuild.FightHeroID1;
        heroArray[1] = myGuild.FightHeroID2;
        heroArray[2] = myGuild.FightHeroID3;
        if (position < 0 || position >= heroArray.Length)
        {
            LocalServer.SendCommontError(cmdCode,"系统错误");
            return;
        }
        // If the hero already sits in another slot, the two slots swap. Slots [11,12,0] with hero
        // 12 placed at index 0 become [12,11,0]; placing a new hero 13 at index 0 instead gives
        // [13,12,0], dropping 11.
        int move_id = -1;
        for (int i = 0; i < heroArray.Length; i++)
        {
            if (heroArray[i] == heroMiniId)
            {
                move_id = i;
                break;
            }
        }
        int old_hero = heroArray[position];
        heroArray[position] = heroMiniId;
        if (move_id >= 0)
        {
            heroArray[move_id] = old_hero;
        }
        // Rewrites the slots in order, skipping IDs of 0 or below, so gaps close. Example:
        // [11,0,13] is stored as 11, 13, 0.
        int hero_count = 0;
        myGuild.FightHeroID1 = 0;
        myGuild.FightHeroID2 = 0;
        myGuild.FightHeroID3 = 0;
        //设置对应位置的英雄
        for (int i = 0; i < heroArray.Length; i++)
        {
            int heroID = heroArray[i];
            if (heroID <= 0)
            {
                continue;
            }
            if (hero_count == 0)
            {
                myGuild.FightHeroID1 = heroID;
            }
            else if (hero_count == 1)
            {
                myGuild.FightHeroID2 = heroID;
            }
            else if (hero_count == 2)
            {
                myGuild.FightHeroID3 = heroID;
            }
            hero_count++;
        }
        LocalServer.SendCommontSuccess(cmdCode);
    }
    //给出战英雄加经验
    public void GainAllHeroExpInFight(int exp)
    {
        // Each non-null hero in the battle array receives the same amount through GainExp.
        foreach (GameHero hero in GameWorld.MyGuild.GetBattleHeroArray())
        {
            if (hero == null)
            {
                continue;
            }
            this.GainExp(hero.RoleID, exp);
        }
    }

    public void GainExp(int roleID, int value)
    {
        GameGuild myGuild = GameWorld.MyGuild;
        GameHero hero = myGuild.GetHeroByRoleId(roleID);
        if (hero == null)
            return;
        // An unknown roleID is ignored. A threshold of 0 or below from CSVLoader.GetHeroExpMax
        // ends levelling, with at most 100 level-ups. Example: thresholds 100 and 150, CurExp 30
        // plus 250 gives 280, then level 2 with 180, then level 3 with 30.
        int new_exp = hero.CurExp + value;  //总得经验值
        for (int i = 0; i < 100; i++)
        {
            int cur_max_exp = CSVLoader.GetHeroExpMax(hero.Level);
            if (cur_max_exp <= 0)
            {
                break;
            }
            if (new_exp >= cur_max_exp)
            {
                //升级
                hero.Level++;
                new_exp -= cur_max_exp;
            }
            else
            {
                break;
            }
        }
        hero.CurExp = new_exp;
        // Only the increase in total talent is added to the remaining points, so points already
        // spent stay spent. Example: AllTalent 3 to 5 with 1 remaining gives 3.
        int old_point = hero.AllTalent;
        //设置可分配技能点
        hero.AllTalent = this.GetHeroSkillPoint(hero.Level);
        hero.RemainTalentPoint += hero.AllTalent - old_point;
    }

    /// <summary>
    /// 创建英雄
    /// </summary>
    /// <param name="heroId">heroID</param>
    /// <returns></returns>
    public GameHero CreateHero(int heroId)
    {
        //读表
        CSVHero hero_table = null;
        //获取同一个ID的all英雄列表
        foreach (CSVHero data in CSVHero.CSVDataBase_Heros.Values)
        {
            if (data.heroid != heroId)
            {
                continue;
            }
            if (hero_table == null || data.grade < hero_table.grade)
            {
                hero_table = data;	//如果返回一个低星级根据奖励星级控制
            }
        }
        //获取不到hero表数据，返回null
        if (hero_table == null)
        {
            return null;
        }
        //根据配置星级生成英雄
        GameHero hero = GameHero.CreateTableHero(heroId,(e_type_heroGrade)hero_table.grade);
        // Post-increment: the hero gets the current counter value and the counter moves on by one.
        hero.RoleID = hero_create_id++;  //英雄RoleID

        // Level is set before SetHeroBornSkillList, because that method computes talent points
        // from Level.
        hero.Level = 1;
        Singleton<ServerSkillManager>.Instance.SetHeroBornSkillList(hero);

        return hero;
    }

    public int GetHeroSkillPoint(int level)
    {
        int point = 0;
        // Sums skillpoint over every row whose level is at or below the given level. Rows at
        // levels 1, 2 and 3 giving 1, 1 and 2 points yield 4 for level 3.
        foreach (CSVHero_exp data in CSVHero_exp.CSVDataBase_Hero_exps.Values)
        {
            if (data.level <= level)
            {
                point += data.skillpoint;
            }
        }
        return point;
    }

    public GameHero FromBytes(System.IO.BinaryReader reader)
    {
        // The actor created for TYPE_PLAYER is cast to GameHero; fields follow the order ToBytes
        // writes.
        GameHero hero = (GameHero)GameActor.CreateGameActor(ACTOR_TYPE.TYPE_PLAYER);
        hero.TableID = reader.ReadInt32();
        hero.Grade = (e_type_heroGrade)reader.ReadInt32();
        hero.RoleID = reader.ReadInt32();
        hero.Level = reader.ReadInt32();
        hero.RemainTalentPoint = reader.ReadInt32();
        hero.CurExp = reader.ReadInt32();
        hero.Skill1ID = reader.ReadInt32();
        hero.Skill2ID = reader.ReadInt32();
        hero.Skill3ID = reader.ReadInt32();
        hero.CurHP = reader.ReadInt32();
        hero.CurMP = reader.ReadInt32();
        //skill
        short skill_count = reader.ReadInt16();
        for (int i = 0; i < skill_count; i++)
        {
            ActorSkill skill = new ActorSkill();
            skill.FromBytes(reader);
            hero.AddSkill(skill);
        }
        //如果没有普通攻击技能,就添加一个
        if (hero.GetSkillByPos(e_type_skill_usePos.pos_attack) == null)
        {
            ActorSkill skill = hero.GetBornSkillByPos(e_type_skill_usePos.pos_attack);
            if (skill != null)
            {
                hero.AddSkill(skill);
            }
            else
            {
                UnityEngine.Debug.LogError("ServerHeroManager.FromBytes() 英雄普通攻击skill＝null，heroTableID＝" + hero.TableID);
            }
        }
        //如果没有翻滚技能,就添加一个
        if (hero.GetSkillByPos(e_type_skill_usePos.pos_roll) == null)
        {
            ActorSkill skill = hero.GetBornSkillByPos(e_type_skill_usePos.pos_roll);
            if (skill != null)
            {
                hero.AddSkill(skill);
            }
            else
            {
                UnityEngine.Debug.LogError("ServerHeroManager.FromBytes() 英雄翻滚skill＝null，heroTableID＝" + hero.TableID);
            }
        }
        //设置可分配技能点
        hero.AllTalent = this.GetHeroSkillPoint(hero.Level);
        hero.InitParam();
        // The saved CurHP and CurMP are overwritten with the maximums that InitParam computes.
        hero.CurHP = hero.MaxHP;
        hero.CurMP = hero.MaxMP;
        //update hero id
        this.UpdateCreateID(hero.RoleID);
        return hero;
    }

    public void ToBytes(System.IO.BinaryWriter writer, GameHero hero)
    {
        // Order and types must match FromBytes. AllTalent is not written because FromBytes
        // recomputes it.
        writer.Write(hero.TableID);
        writer.Write((int)hero.Grade);
        writer.Write(hero.RoleID);
        writer.Write(hero.Level);
        writer.Write(hero.RemainTalentPoint);
        writer.Write(hero.CurExp);
        writer.Write(hero.Skill1ID);
        writer.Write(hero.Skill2ID);
        writer.Write(hero.Skill3ID);
        writer.Write(hero.CurHP);
        writer.Write(hero.CurMP);
        //skill list
        Dictionary<int, ActorSkill> skill_list = hero.GetSkillList();
        writer.Write((Int16)(skill_list.Count));
        foreach (ActorSkill skill in skill_list.Values)
        {
            skill.ToBytes(writer);
        }
    }
}
