/*
 * Builds static catalogs from CSV tables: guild building entries from CSVGuild_skill, and
 * hero-creation entries from CSVBorn_hero joined to CSVHero. GuildSkill is a skill placed in a
 * numbered build slot and serialized with that slot. Each Init method clears and refills its list,
 * so it must run before the list queries, and running it again replaces the entries rather than
 * duplicating them. Level queries filter the building catalog and read slot counts from
 * CSVGuild_exp.
 */
using System.Collections.Generic;
using Proto_JavaNet;
using LitJson;


public class GuildBuildingData : ActorSkill
{
    // table data
    CSVGuild_skill tableBuilding;
    /// <summary>
    /// Set only for rows whose type is reqUnLockItem; for other rows it stays null.
    /// </summary>
    ActorItem		m_unlockItem;

    /// <summary>
    /// Protected, so instances come only from CreateBuildingData.
    /// </summary>
    protected GuildBuildingData() { }

    enum BuildingReqType
    {
        none        = 0,
        reqUnLockItem  = 1
    }

    // class data
    static List<GuildBuildingData> allBuildingList = new List<GuildBuildingData>();
    static GuildBuildingData CreateBuildingData(CSVGuild_skill skillData)
    {
        GuildBuildingData skillInfo = new GuildBuildingData();
        // Seeds the inherited skill state from the row's skill id and level.
        skillInfo.SetProtoData(skillData.skillid, skillData.skilllevel, 0);
		
        skillInfo.tableBuilding = skillData;
		// Only type 1 rows get an unlock item, always with a count of 1.
		if( skillData.type == (int)BuildingReqType.reqUnLockItem )
		{
			skillInfo.m_unlockItem = ActorItem.CreateRewardItem(skillData.unlock_item, 1) ;
		}
		
        return skillInfo;
    }
	
    public static void InitAllGuildBuildingDataList()
    {
        // Clearing first makes a repeated init replace the catalog instead of appending to it.
        allBuildingList.Clear();
        foreach (CSVGuild_skill skillData in CSVGuild_skill.CSVDataBase_Guild_skills.Values)
        {
            // Null table rows are skipped, so they never reach CreateBuildingData.
            if (skillData == null)
                continue;
            GuildBuildingData skillInfo = CreateBuildingData(skillData);
            allBuildingList.Add(skillInfo);
        }
    }
	
    /// <summary>
    /// The cost is a constant 1, whatever the building or level.
    /// </summary>
    public int BuildPointCost
    {
        get { return 1; }
    }
	
	public ActorItem UnLockItem
    {
        get { return m_unlockItem; }
    }

    //升级等级
    int GuildLevel
    {
        get { return tableBuilding.guildlv; }
    }

    /// <summary>
    /// Keeps catalog order and returns a new list on each call. For example, guildLevel 3 includes
    /// buildings with guildlv 1, 2 or 3 but not 4.
    /// </summary>
    public static List<GuildBuildingData> GetBuildingListByGuildLevel(int guildLevel)
    {
        List<GuildBuildingData> newList = new List<GuildBuildingData>();
        for (int i = 0; i < allBuildingList.Count; i++)
        {
            GuildBuildingData building = allBuildingList[i];
            if (building.GuildLevel <= guildLevel)
            {
                newList.Add(building);
            }
        }
        return newList;
    }

    //获取某帮派等级下的帮派技能插槽的数量
    public static int GetMaxPosByGuildLevel( int guildLevel )
    {
        CSVGuild_exp guildTable = CSVGuild_exp.GetGuild_exp(guildLevel);
        // A guild level missing from the table is logged and counts as 0 slots.
        if (guildTable == null)
        {
            UnityEngine.Debug.LogError("GetMaxPosByGuildLevel() ERROR, guildTable is null, guildLevel = " + guildLevel);
            return 0;
        }
        return guildTable.skillmount;
    }


}

public class GuildSkill : ActorSkill
{
    //根据帮派技能，帮派内有最大建造位置;N个帮派技能 对应 N个建造位置
    int m_buildPos;

    public GuildSkill()
        : base()
    {

    }
    public int BuildPos
    {
        get { return m_buildPos; }
        set { m_buildPos = value; }
    }

    /// <summary>
    /// Sets the skill state first, then the slot index it occupies.
    /// </summary>
    public static GuildSkill CreateGuildSkill(int buildPos, int skillId, int level)
    {
        GuildSkill skillInfo = new GuildSkill();
        skillInfo.SetProtoData(skillId, level, 0);
        skillInfo.BuildPos = buildPos;
        return skillInfo;
    }
    protected override bool IsGuildSkill()
    {
        return true;
    }
    //花费帮派建设点升级
    public int UpgradeBuildPointCost
    {
        get { return 1; }
    }

    /// <summary>
    /// Reads the base fields first, then a two-byte slot. This order must match ToBytes.
    /// </summary>
    public override void FromBytes(System.IO.BinaryReader reader)
    {
        base.FromBytes(reader);
        m_buildPos = (int)reader.ReadInt16();
    }

    public override void ToBytes(System.IO.BinaryWriter writer)
    {
        base.ToBytes(writer);
        // The slot is written as a short, so a round trip keeps only values from -32768 to 32767.
        writer.Write(((short)m_buildPos));
    }
}


public class HeroCreateData
{
    CSVBorn_hero tableCreateHero;
    CSVHero tableHero;

    protected HeroCreateData() { }


    static List<HeroCreateData> allHeroCreateList = new List<HeroCreateData>();


	static HeroCreateData CreateHeroCreateData(CSVBorn_hero data)
    {
		HeroCreateData heroCreateData = new HeroCreateData();
		heroCreateData.tableCreateHero = data;
		
		int heroId = data.heroid;
		int grade = data.grade;		
		// The hero row is looked up by id and grade. The getters below cope with a missing row.
		heroCreateData.tableHero = CSVHero.GetHero(heroId, grade);
		return heroCreateData;
    }

    public static void InitAllCreateHeroDataList()
    {
        allHeroCreateList.Clear();
        foreach (CSVBorn_hero heroCreateData in CSVBorn_hero.CSVDataBase_Born_heros.Values)
        {
            if (heroCreateData == null)
                continue;
			
            HeroCreateData heroCreateInfo = CreateHeroCreateData(heroCreateData);
            allHeroCreateList.Add(heroCreateInfo);
        }
    }


   /// <summary>
   /// Returns the shared catalog list itself, not a copy.
   /// </summary>
   public static List<HeroCreateData> GetHeroCreateList()
   {
       return allHeroCreateList;
   }
   
   
   public int HeroId
   {
       get { return tableCreateHero.heroid; }
   }

   public string HeroName
   {
	   get {
			// Without a hero row, HeroName gives an empty string, HeroIcon gives 0 and JobName
			// gives "NULL".
			if(tableHero == null)
				return string.Empty ;
			return  tableHero.strname ;
		}
   }

   public int HeroBackgroundIcon
   {
       get { return tableCreateHero.bagicon; }
   }

   public int HeroIcon
   {
	   get
	   {
			if( tableHero == null )
        		return 0 ;
			return tableHero.model ;
	   }
   }

   public string AttackDesc
   {
       get { return tableCreateHero.stratk; }
   }

   public string SkillDesc
   {
       get { return tableCreateHero.strskill; }
   }
  

   public string Info
   {
       get { return tableCreateHero.strinfo; }
   }
   
   public string JobName
   {
	   get {	
			if( tableHero == null )
				return "NULL" ;
			// The job code is used as a key into the hero-job text table.
			return Singleton<GameText>.Instance.GetText( Singleton<GameText>.Instance.Text_HeroJob, tableHero.job);
		}
   }

   public override string ToString()
   {
       return string.Format("[HeroCreateData: HeroName={0}, BackgroundIcon={1}, AttackDesc={2}, SkillDesc={3}, Info={4}, JobName={5}]", HeroName, HeroBackgroundIcon, AttackDesc, SkillDesc, Info, JobName);
   }
}
