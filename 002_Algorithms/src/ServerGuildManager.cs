/*
 * Runs the guild side of a local server for the single guild held in GameWorld.MyGuild. It handles
 * the hero-creation and login commands, changes guild currencies, action points and elite value,
 * levels the guild using experience-table thresholds, and saves or loads the guild as a binary
 * record. ProcessCreateHero first builds a hero through ServerHeroManager, then creates the guild
 * from the level-1 birth and experience rows, attaches the hero and saves. FromBytes and ToBytes
 * must agree on field order: twelve scalar fields, then hero, item and skill lists, each preceded
 * by an Int16 count. MaxExp and MaxManual are not stored; on load they are re-read from the
 * experience row for the current level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Proto_JavaNet;

public class ServerGuildManager : Singleton<ServerGuildManager>
{
    /// <summary>
    /// Value stamped onto GlobalID by CreateGuild; nothing in this class changes it. Because it is
    /// above 0, ProcessLogin treats a freshly created guild as already loaded.
    /// </summary>
    private long m_guild_id = 1;

    /// <summary>
    /// Selects which guild value AddValue changes; none, or any value not listed, falls into
    /// AddValue's default branch and is only logged.
    /// </summary>
    public enum Attribute_type
    {
        none = 0,
        money1 = 1,
        money2 = 2,
        money3 = 3,
        exp = 4,
        manual = 5,	//团队行动力
        elite = 6,	//精英值
    }

    public ServerGuildManager()
    {
    }
    //增加经验
    public void GainExp(int value)
    {
        // Adds experience and levels up repeatedly, at most 100 times. Each level-up subtracts the
        // current level's threshold, adds that level's rewarmual to CurManual and grants one
        // building point. Example with thresholds 100 (level 1) and 200 (level 2), rows up to
        // level 3, CurExp 50 and value 300: 350 becomes level 2 with 250, then level 3 with 50.
        GameGuild guild = GameWorld.MyGuild;
        int new_exp = guild.CurExp + value;
        CSVGuild_exp cur_data = null;
        for (int i = 0; i < 100; i++)
        {
            cur_data = GetGuildExpMax(guild.Level);
            if (cur_data == null)
                break;
            int curMaxExp = cur_data.exp;
            // Levelling also needs a row for the next level, so at the last table level experience
            // keeps piling up past the threshold instead of levelling.
            if (new_exp >= curMaxExp && GetGuildExpMax(guild.Level + 1) != null)
            {
                //升级
                guild.Level++;
                // Action points from a level-up are added on top of CurManual without comparing
                // against MaxManual.
                guild.CurManual += cur_data.rewarmual;
                guild.BuildingPoint += 1;	//建造点+1
                new_exp -= curMaxExp;
            }
            else
            {
                break;
            }
        }
        guild.CurExp = new_exp;
        // Refreshes the limits from the row of the level actually reached, so MaxExp and MaxManual
        // follow the new level.
        cur_data = GetGuildExpMax(guild.Level);
        if (cur_data != null)
        {
            guild.MaxExp = cur_data.exp;
            guild.MaxManual = cur_data.manual;
        }
    }

    public void AddValue(Attribute_type attr, int value)
    {
        GameGuild guild = GameWorld.MyGuild;
        if (guild == null)
        {
            UnityEngine.Debug.LogError("ServerGuildManager.AddValue() ERROR, guild is null!!!!!!");
            return;
        }

        // Negative values are how callers spend: ProcessItemCompose and ProcessSkillLearn pass
        // negated costs. Every stored field except experience goes through Utility.SumValue with
        // bounds 0 and int.MaxValue; experience goes through GainExp, which applies no bounds.
        switch (attr)
        {
            case Attribute_type.money1:
                guild.Money1 = Utility.SumValue(guild.Money1, value, 0, int.MaxValue);
                break;
            case Attribute_type.money2:
                guild.Money2 = Utility.SumValue(guild.Money2, value, 0, int.MaxValue);
                break;
            case Attribute_type.money3:
                guild.Money3 = Utility.SumValue(guild.Money3, value, 0, int.MaxValue);
                break;
            case Attribute_type.exp:
                GainExp(value);
                break;
            case Attribute_type.manual:
                guild.CurManual = Utility.SumValue(guild.CurManual, value, 0, int.MaxValue);
                break;
            case Attribute_type.elite:
                guild.Elite = Utility.SumValue(guild.Elite, value, 0, int.MaxValue);
                break;
            default:
                UnityEngine.Debug.LogError("ServerGuildManager.AddValue() ERROR, wrong attribute type, type = " + attr);
                break;
        }
    }

    /// <summary>
    /// 创建一个玩家帮会
    /// </summary>
    /// <returns></returns>
    private GameGuild CreateGuild()
    {
        // Both level-1 rows are looked up before CreateMyGuild, so a missing table row returns
        // null without touching GameWorld.
        int guild_level = 1;
        //读表
        CSVBorn_guild csvGuild = CSVBorn_guild.GetBorn_guild(guild_level);
        if (csvGuild == null)
        {
            UnityEngine.Debug.LogError("CreateGuild() ERROR, CSVGuild is null!");
            return null;
        }
        CSVGuild_exp guildExp = this.GetGuildExpMax(guild_level);
        if (guildExp == null)
        {
            UnityEngine.Debug.LogError("CreateGuild() ERROR, guildExp is null, level = " + guild_level);
            return null;
        }

        //创建
        Singleton<GameWorld>.Instance.CreateMyGuild();
        // The new guild is read back from GameWorld.MyGuild after CreateMyGuild, rather than being
        // returned by it.
        GameGuild myGuild = GameWorld.MyGuild;
        if (myGuild == null)
        {
            UnityEngine.Debug.LogError("CreateGuild() ERROR, myGuild is null!");
            return null;
        }
        myGuild.GlobalID = m_guild_id;
        myGuild.Level = guild_level;
        myGuild.MaxExp = guildExp.exp;
        myGuild.CurExp = 0;
        myGuild.MaxManual = guildExp.manual;
        // A new guild starts with full action points and zero experience and elite.
        myGuild.CurManual = myGuild.MaxManual;
        myGuild.Money1 = csvGuild.money1;
        myGuild.Money2 = csvGuild.money2;
        myGuild.Money3 = csvGuild.money3;
        myGuild.BuildingPoint = csvGuild.skillpoint;
        myGuild.Elite = 0;
        //物品
        ActorItem item = Singleton<ServerItemManager>.Instance.CreateItem(csvGuild.item1, csvGuild.amount1);
        myGuild.AddItem(item);
        item = Singleton<ServerItemManager>.Instance.CreateItem(csvGuild.item2, csvGuild.amount2);
        myGuild.AddItem(item);
        item = Singleton<ServerItemManager>.Instance.CreateItem(csvGuild.item3, csvGuild.amount3);
        myGuild.AddItem(item);
        return myGuild;
    }

    /// <summary>
    /// 增加英雄
    /// </summary>
    /// <param name="hero"></param>
    public void AddNewHeroToGuild(GameHero hero)
    {
        if (hero == null)
        {
            return;
        }
        // The hero joins the roster, then takes the first fight slot whose ID is 0 or below. If
        // all three slots are filled, the hero only joins the roster.
        GameGuild myGuild = GameWorld.MyGuild;
        myGuild.AddHero(hero);
        hero.GuildID = myGuild.GlobalID;
        if (myGuild.FightHeroID1 <= 0)
        {
            myGuild.FightHeroID1 = hero.RoleID;
        }
        else if (myGuild.FightHeroID2 <= 0)
        {
            myGuild.FightHeroID2 = hero.RoleID;
        }
        else if (myGuild.FightHeroID3 <= 0)
        {
            myGuild.FightHeroID3 = hero.RoleID;
        }

        //设置英雄出生物品
        List<CSVBorn_item> list = Singleton<ServerItemManager>.Instance.GetHeroBornItemList(hero.TableID);
        for (int i = 0; i < list.Count; i++)
        {
            CSVBorn_item born_item = list[i];
            if (born_item == null)
            {
                continue;
            }
            ActorItem item = Singleton<ServerItemManager>.Instance.CreateItem(born_item.item,1);
            if (item == null)
            {
                continue;
            }
            item.RoleID = hero.RoleID;
            myGuild.AddItem(item);
        }
    }

    /// <summary>
    /// 第一次创建玩家角色
    /// </summary>
    public void ProcessCreateHero(int cmdCode, C2SHeroCreate data)
    {
        // The hero is created before the guild, so if CreateGuild then fails, ServerHeroManager's
        // RoleID counter has already advanced. AddNewHeroToGuild needs the guild that CreateGuild
        // has just put into GameWorld.
        int heroTypeID = data.heroTypeId;
        //生成英雄
        GameHero hero = Singleton<ServerHeroManager>.Instance.CreateHero(heroTypeID);
        if (hero == null)
        {
            LocalServer.SendCommontError(cmdCode,"系统错误");
            return;
        }
        //创建帮会
        GameGuild guild = this.CreateGuild();
        if (guild == null)
        {
            LocalServer.SendCommontError(cmdCode, "系统错误");
            return;
        }
        AddNewHeroToGuild(hero);

        //save
        Singleton<SaveLoad>.Instance.SaveGame();
        // The success reply is sent only after the save.
        LocalServer.SendCommontSuccess(cmdCode);
    }

    //登录
    public void ProcessLogin(int cmdCode, C2SGuildLogin data)
    {
        long rechargeOrderID = data.guildId;
        // The save is loaded only when no guild is in memory or its GlobalID is 0 or below.
        // Otherwise the in-memory guild is kept, and success is reported either way.
        if (GameWorld.MyGuild == null || GameWorld.MyGuild.GlobalID <= 0)
        {
            Singleton<SaveLoad>.Instance.LoadGame();
        }
        LocalServer.SendCommontSuccess(cmdCode);
    }

    private CSVGuild_exp GetGuildExpMax(int level)
    {
        // Returns null for a level with no row; GainExp and CreateGuild treat null as "no such
        // level".
        CSVGuild_exp data = CSVGuild_exp.GetGuild_exp(level);
        return data;
    }

    public void FromBytes(System.IO.BinaryReader reader)
    {
        // Creates a fresh guild, then fills it; fields are read in exactly the order ToBytes
        // writes them.
        Singleton<GameWorld>.Instance.CreateMyGuild();
        GameGuild guild = GameWorld.MyGuild;
        if (guild == null)
        {
            UnityEngine.Debug.LogError("ServerGuildManager.FromBytes() ERROR, myGuild is null!");
            return;
        }
        guild.GlobalID = reader.ReadInt64();
        guild.Level = reader.ReadInt32();
        guild.CurExp = reader.ReadInt32();
        guild.CurManual = reader.ReadInt32();
        guild.Money1 = reader.ReadInt32();
        guild.Money2 = reader.ReadInt32();
        guild.Money3 = reader.ReadInt32();
        guild.BuildingPoint = reader.ReadInt32();
        guild.Elite = reader.ReadInt32();
        guild.FightHeroID1 = reader.ReadInt32();
        guild.FightHeroID2 = reader.ReadInt32();
        guild.FightHeroID3 = reader.ReadInt32();
        // If the saved level has no row, the error is logged and MaxExp and MaxManual keep
        // whatever values CreateMyGuild gave them.
        CSVGuild_exp exp_table = CSVGuild_exp.GetGuild_exp(guild.Level);
        if (exp_table == null)
        {
            UnityEngine.Debug.LogError("ServerGuildManager.FromBytes() ERROR, expTable is null, guild.Level = " + guild.Level);
        }
        else
        {
            guild.MaxExp = exp_table.exp;
            guild.MaxManual = exp_table.manual;
        }
        //hero list
        short hero_count = reader.ReadInt16();
        for (int i = 0; i < hero_count; i++)
        {
            GameHero hero = Singleton<ServerHeroManager>.Instance.FromBytes(reader);
            hero.GuildID = guild.GlobalID;
            guild.AddHero(hero);
        }
        //item list
        short item_count = reader.ReadInt16();
        for (int i = 0; i < item_count; i++)
        {
            ActorItem item = ActorItem.CreateItem();
            item.FromBytes(reader);
            guild.AddItem(item);
        }
        //skill list
        short skill_count = reader.ReadInt16();
        for (int i = 0; i < skill_count; i++)
        {
            GuildSkill skill = new GuildSkill();
            skill.FromBytes(reader);
            guild.AddSkill(skill);
        }
    }

    public void ToBytes(System.IO.BinaryWriter writer)
    {
        GameGuild guild = GameWorld.MyGuild;
        if (guild == null)
        {
            UnityEngine.Debug.LogError("ServerGuildManager.ToBytes() ERROR, myGuild is null!");
            return;
        }
        // Must stay in the same order and types as FromBytes; GlobalID is written first, followed
        // by the eleven other scalar fields.
        writer.Write(guild.GlobalID);
    	writer.Write(guild.Level);
    	writer.Write(guild.CurExp);
        writer.Write(guild.CurManual);
    	writer.Write(guild.Money1);
    	writer.Write(guild.Money2);
    	writer.Write(guild.Money3);
    	writer.Write(guild.BuildingPoint);
    	writer.Write(guild.Elite);
    	writer.Write(guild.FightHeroID1);
    	writer.Write(guild.FightHeroID2);
    	writer.Write(guild.FightHeroID3);
        //hero list
        List<GameHero> hero_list = guild.GetAllHeroList();
        // Each list count is written as Int16, so this format can hold at most 32767 heroes, items
        // or skills per list.
        writer.Write((Int16)(hero_list.Count));
        for (int i = 0; i < hero_list.Count; i++ )
        {
            GameHero hero = hero_list[i];
            Singleton<ServerHeroManager>.Instance.ToBytes(writer, hero);
        }
        //item list
        Dictionary<long, ActorItem> item_list = guild.ItemList;
        writer.Write((Int16)(item_list.Count));
        foreach(ActorItem item in item_list.Values)
        {
            item.ToBytes(writer);
        }
        //skill list
        Dictionary<int, GuildSkill> skill_list = guild.GetSkillList();
        writer.Write((Int16)(skill_list.Count));
        foreach(GuildSkill skill in skill_list.Values)
        {
            skill.ToBytes(writer);
        }
    }
}
