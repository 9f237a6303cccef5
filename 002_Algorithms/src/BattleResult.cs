/*
 * Holds the outcome of the last finished battle as a singleton: WriteData copies the fight-end
 * message into fields and lists, and the UI reads them back through getters. InitData has to run
 * before each WriteData, since WriteData appends to the item and hero lists instead of replacing
 * them. Two bits in m_state record that the hero experience screen and the guild level screen have
 * been closed, so each is offered only once per result.
 */
using Proto_JavaNet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
/// <summary>
/// Per-hero role id, level and exp exactly as reported in the fight-end message.
/// </summary>
public struct HeroPreExpData
{
	public int roleID;

	public int level;

	public int exp;

	public HeroPreExpData(int _roleID, int _level, int _exp)
	{
		this.roleID = _roleID;
		this.level = _level;
		this.exp = _exp;
	}
}
public class BattleResult : Singleton<BattleResult>
{
	public enum Result
	{
		Fail,
		Win
	}

	/// <summary>
	/// These two bit values mark the hero experience screen and the guild level screen as closed in
	/// m_state.
	/// </summary>
	private const int State_Open_Hero_Exp_UI = 1;

	private const int State_Open_Guild_Exp_UI = 2;

	private BattleResult.Result m_result;

	private int m_use_time;

	private int m_max_damange;

	private int m_part_destroy_percent;

	private int m_scene_destroy_percent;

	private int m_score;

	private e_type_RaidRating m_rating;

	private int m_guile_manual;

	private int m_guild_exp;

	private int m_guild_level;

	private int m_exp_hero;

	private int m_money2;

	private int m_money3;

	private int m_state;

	private List<ActorItem> m_item_list = new List<ActorItem>();

	private List<HeroPreExpData> m_hero_exp_list = new List<HeroPreExpData>();

	private List<GameHero> m_hero_list = new List<GameHero>();

	public int UseTime
	{
		get
		{
			return this.m_use_time;
		}
		set
		{
			this.m_use_time = value;
		}
	}

	public int MaxDamage
	{
		get
		{
			return this.m_max_damange;
		}
		set
		{
			this.m_max_damange = value;
		}
	}

	public int PartDestroyPercent
	{
		get
		{
			return this.m_part_destroy_percent;
		}
		set
		{
			this.m_part_destroy_percent = value;
		}
	}

	public int SceneDestroyPercent
	{
		get
		{
			return this.m_scene_destroy_percent;
		}
		set
		{
			this.m_scene_destroy_percent = value;
		}
	}

	public int Score
	{
		get
		{
			return this.m_score;
		}
		set
		{
			this.m_score = value;
		}
	}

	public e_type_RaidRating Rating
	{
		get
		{
			return this.m_rating;
		}
		set
		{
			this.m_rating = value;
		}
	}

	public int GuildExp
	{
		get
		{
			return this.m_guild_exp;
		}
		set
		{
			this.m_guild_exp = value;
		}
	}

	public int RoleExp
	{
		get
		{
			return this.m_exp_hero;
		}
	}

	public int RewardMoney2
	{
		get
		{
			return this.m_money2;
		}
		set
		{
			this.m_money2 = value;
		}
	}

	public int RewardMoney3
	{
		get
		{
			return this.m_money3;
		}
		set
		{
			this.m_money3 = value;
		}
	}

	public List<ActorItem> GetItemList()
	{
		return this.m_item_list;
	}

	public bool IsWin()
	{
		return this.m_result == BattleResult.Result.Win;
	}

	public List<GameHero> GetHeroList()
	{
		return this.m_hero_list;
	}

	/// <summary>
	/// Linear search by role id; a miss logs an error and returns a value with all fields -1, which
	/// callers can test for.
	/// </summary>
	public HeroPreExpData GetHeroPreExpInfo(int roleID)
	{
		for (int i = 0; i < this.m_hero_exp_list.Count; i++)
		{
			HeroPreExpData result = this.m_hero_exp_list[i];
			if (result.roleID == roleID)
			{
				return result;
			}
		}
		Debug.LogError(string.Empty);
		return new HeroPreExpData(-1, -1, -1);
	}

	/// <summary>
	/// Seven attribute entries in fixed order, each with 0 as the second value and the hero's
	/// growth for that attribute; an empty list for a null hero.
	/// </summary>
	public List<Power.PowerStruct> GetHeroUpLevelInfo(GameHero hero, int level)
	{
		List<Power.PowerStruct> list = new List<Power.PowerStruct>();
		if (hero != null)
		{
			list.Add(new Power.PowerStruct(GameActor.Attribute_Type.Str, 0, hero.GetStrGrow()));
			list.Add(new Power.PowerStruct(GameActor.Attribute_Type.Agi, 0, hero.GetAgiGrow()));
			list.Add(new Power.PowerStruct(GameActor.Attribute_Type.Ilt, 0, hero.GetIltGrow()));
			list.Add(new Power.PowerStruct(GameActor.Attribute_Type.Atk, 0, hero.GetAtkGrow()));
			list.Add(new Power.PowerStruct(GameActor.Attribute_Type.Def, 0, hero.GetDefGrow()));
			list.Add(new Power.PowerStruct(GameActor.Attribute_Type.maxHP, 0, hero.GetHPGrow()));
			list.Add(new Power.PowerStruct(GameActor.Attribute_Type.maxMP, 0, hero.GetMPGrow()));
		}
		return list;
	}

	public int GetGuildLevel()
	{
		return this.m_guild_level;
	}

	/// <summary>
	/// The hero level cap used here is the guild level from the result.
	/// </summary>
	public int GetMaxHeroLevel()
	{
		return this.GetGuildLevel();
	}

	public int GetGuildManual()
	{
		return this.m_guile_manual;
	}

	public int GetGuildManualMax()
	{
		// Reads the guild row for the level in this result, not the current guild level, and
		// returns -1 if that row is missing.
		int guildLevel = this.GetGuildLevel();
		CSVGuild_exp guild_exp = CSVGuild_exp.GetGuild_exp(guildLevel);
		if (guild_exp == null)
		{
			Debug.LogError("CSVGuildexp not find level = " + guildLevel);
			return -1;
		}
		return guild_exp.manual;
	}

	public string GetGuildUpLevelInfo()
	{
		// Uses the guild's current level; an empty description or the text "0" both mean there is
		// nothing to show, so null is returned.
		CSVGuild_exp guild_exp = CSVGuild_exp.GetGuild_exp(GameWorld.MyGuild.Level);
		if (guild_exp == null)
		{
			Debug.LogError(string.Empty);
			return null;
		}
		string text = guild_exp.strdesc;
		if (Utility.isNullText(text) || text.Equals("0"))
		{
			return null;
		}
		return text;
	}

	public bool IsOpenHeroExpUI()
	{
		// Shown only while not yet closed, with at least one hero in the result and positive hero
		// exp.
		return !Utility.IsBit(this.m_state, 1) && this.m_hero_list.Count > 0 && this.m_exp_hero > 0;
	}

	public void NotifyCloseHeroExpUI()
	{
		Utility.SetBit(ref this.m_state, 1);
	}

	public bool IsOpenGuildLevelUI()
	{
		// Shown only while not yet closed and when the result carries a non-zero guild level that
		// differs from the guild's current level.
		return !Utility.IsBit(this.m_state, 2) && this.m_guild_level > 0 && this.m_guild_level != GameWorld.MyGuild.Level;
	}

	public void NotifyCloseGuildLevelUI()
	{
		Utility.SetBit(ref this.m_state, 2);
	}

	public void DoUpdate()
	{
	}

	public void WriteData(S2CFightEndNotify data)
	{
		// Scalar fields are overwritten on every call, so only the lists depend on InitData having
		// cleared them.
		this.m_result = ((!data.isWin) ? BattleResult.Result.Fail : BattleResult.Result.Win);
		this.m_use_time = data.time;
		this.m_max_damange = data.highestDamage;
		this.m_part_destroy_percent = data.partLose;
		this.m_scene_destroy_percent = data.sceneLose;
		this.m_score = data.score;
		this.m_rating = (e_type_RaidRating)data.rating;
		this.m_guile_manual = data.guildManual;
		this.m_guild_level = data.guildLevel;
		this.m_guild_exp = data.rewardExp;
		this.m_exp_hero = data.roleExp;
		this.m_money2 = data.money2;
		this.m_money3 = data.money3;
		List<ItemCount> list = data.ItemList;
		for (int i = 0; i < list.Count; i++)
		{
			ItemCount itemCount = list[i];
			int itemID = itemCount.itemID;
			int count = itemCount.count;
			this.m_item_list.Add(ActorItem.CreateRewardItem(itemID, count));
		}
		List<HeroInfo> heroList = data.HeroList;
		for (int j = 0; j < heroList.Count; j++)
		{
			HeroInfo heroInfo = heroList[j];
			this.m_hero_exp_list.Add(new HeroPreExpData(heroInfo.roleID, heroInfo.level, heroInfo.exp));
			GameHero heroByRoleId = GameWorld.MyGuild.GetHeroByRoleId(heroInfo.roleID);
			if (heroByRoleId == null)
			{
				Debug.LogError(string.Empty);
			}
			// A hero that is not found is still added as null, so m_hero_list keeps the same order
			// and count as m_hero_exp_list.
			this.m_hero_list.Add(heroByRoleId);
		}
	}

	public void InitData()
	{
		// Only the fields that IsOpenHeroExpUI and IsOpenGuildLevelUI test are zeroed here; the
		// other scalars are overwritten by the next WriteData.
		this.m_guild_level = 0;
		this.m_guild_exp = 0;
		this.m_exp_hero = 0;
		this.m_item_list.Clear();
		this.m_hero_exp_list.Clear();
		this.m_hero_list.Clear();
		this.m_state = 0;
	}

	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(" m_result=" + this.m_result);
		stringBuilder.Append(" m_use_time=" + this.m_use_time);
		stringBuilder.Append(" m_max_damange=" + this.m_max_damange);
		stringBuilder.Append(" m_part_destroy_percent=" + this.m_part_destroy_percent);
		stringBuilder.Append(" m_scene_destroy_percent=" + this.m_scene_destroy_percent);
		stringBuilder.Append(" m_score=" + this.m_score);
		stringBuilder.Append(" m_rating=" + this.m_rating);
		stringBuilder.Append(" m_guile_manual=" + this.m_guile_manual);
		stringBuilder.Append(" m_guild_level=" + this.m_guild_level);
		stringBuilder.Append(" m_guild_exp=" + this.m_guild_exp);
		stringBuilder.Append(" m_exp_hero=" + this.m_exp_hero);
		stringBuilder.Append(" m_money2=" + this.m_money2);
		stringBuilder.Append(" m_money3=" + this.m_money3);
		stringBuilder.Append(" m_item_list=" + Utility.GetActorItemListStr(this.m_item_list));
		stringBuilder.AppendLine();
		for (int i = 0; i < this.m_hero_exp_list.Count; i++)
		{
			HeroPreExpData heroPreExpData = this.m_hero_exp_list[i];
			stringBuilder.Append(string.Concat(new object[]
			{
				i,
				": roleID=",
				heroPreExpData.roleID,
				" level=",
				heroPreExpData.level,
				" exp=",
				heroPreExpData.exp
			}));
		}
		stringBuilder.AppendLine();
		return stringBuilder.ToString();
	}
}
