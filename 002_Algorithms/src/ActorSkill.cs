/*
 * Wraps one skill: its id, a base level and an extra level, plus the CSVSkill row found for that
 * id at the sum of the two levels. Most getters read straight from that row: icon, name, costs,
 * cooldowns, powers and combo data. CreateActorSkill, UpdateData and FromBytes all set the levels
 * and then look the row up again, so the getters always follow the current levels. The text
 * builders format the current row and the row one level higher. FromBytes and ToBytes use the same
 * layout: an int32 id, then two int16 levels.
 */
using System;
using System.Text;
using System.IO;
using UnityEngine;

public class ActorSkill
{
	/// <summary>
	/// Row for mSkillID at GetLevel(), set only by SetCSVSkill; it stays null when the lookup
	/// fails. Of the getters, only ComboID checks it for null.
	/// </summary>
	protected CSVSkill tableSkill = null;

	private int mSkillID = 0;
	private int mBaseLevel = 0;
	private int mExLevel = 0;


	public ActorSkill()
	{
		
	}
    
    
    /// <summary>
    /// Looks up the row at baseLevel + exLevel, so skill 101 with levels 3 and 2 reads the level-5
    /// row. Returns null instead of an instance when no such row exists.
    /// </summary>
    public static ActorSkill CreateActorSkill(int skillId, int baseLevel,int exLevel)
    {
        ActorSkill a = new ActorSkill();
		a.SetProtoData(skillId, baseLevel, exLevel);

		if(a.tableSkill == null)	
			return null;
		
        return a;
    }
    
    public static ActorSkill CreateActorSkill(int skillId, int baseLevel)
    {
		// The extra level defaults to 0, so the lookup uses the base level alone.
		return CreateActorSkill(skillId,baseLevel,0);
    }

    


    

	/// <summary>
	/// The fields must be set before SetCSVSkill, because the lookup reads them through GetLevel.
	/// </summary>
	protected void SetProtoData(int _skillID,int _baseLevel,int _exLevel)
	{
		mSkillID = _skillID;
		mBaseLevel = _baseLevel;
		mExLevel = _exLevel;
		SetCSVSkill();
	}

	/// <summary>
	/// When no row is found, this logs an error and leaves tableSkill null.
	/// </summary>
	private void SetCSVSkill()
	{
		tableSkill = CSVSkill.GetSkill(mSkillID, GetLevel());
		if (tableSkill == null)
		{
			Debug.LogError("ActorSkill::SetCSVSkill not find skillID = " + mSkillID+" level = " + GetLevel());
		}
	}

    /// <summary>
    /// 服务器属性有修改时，设置技能数据
    /// </summary>
    public void UpdateData(int baseLevel,int exLevel)
    {
		// The skill id stays the same. Only the levels change, and then the row is fetched again
		// so every getter reflects the new level.
		mBaseLevel = baseLevel;
		mExLevel = exLevel;
		SetCSVSkill();
    }


    #region 属性
	public CSVSkill TableSkill
	{
		get { return tableSkill; }
	}

	public int GetLevel()
	{
		// The table lookup uses this sum as the effective level.
		return BaseLevel + ExLevel;
	}

    public int GetIcon()
    {
        return tableSkill.icon;
    }

	public string GetUIIcon()
	{
		// Builds a resource name from the row's icon number; icon 12 gives "UI_Skill_12".
		return "UI_Skill_" + GetIcon();
	}



	public string GetName()
	{
		return tableSkill.strname;
	}

	public string GetInfo()
	{
		return tableSkill.strinfo;
	}

	public int GetMoney1()
	{
		return tableSkill.money1;
	}

	public virtual int GetMoney3()
	{
		return tableSkill.money3;
	}


	public int UseMP
	{

		get { return tableSkill.usemp; }
	}

	public e_type_emitter_target FollowType
	{
		get { return (e_type_emitter_target)tableSkill.follow_type; }
	}

	public int ComboID
	{
		get
		{
			// Returns 0 when there is no row, so the combo helpers look up id 0.
			if (tableSkill == null)
				return 0;
			return tableSkill.combo_id;
		}
	}

	public bool IsCanUseActively()
	{
		e_type_skill type = SkillType;

		// Only these two skill types count as actively usable; every other type returns false.
		if (type == e_type_skill.Physics || type == e_type_skill.remote)
			return true;

		return false;
	}

	public e_type_skill SkillType
	{
		get { return (e_type_skill)tableSkill.type; }
	}




	public float CoolDownTime
	{
		// The table stores milliseconds, so 1500 becomes 1.5 seconds; the public cooldown below is
		// converted the same way.
		get { return tableSkill.cooldown/1000f; }
	}

	public float CoolDownTime_Public
	{
		get { return tableSkill.pub_cooldown/1000f; }
					

	}
    #endregion //属性


	public int SkillID
	{
		get { return mSkillID; }
	}

	public int BaseLevel
	{
		get { return mBaseLevel; }
	}

	public int ExLevel
	{
		get { return mExLevel; }
	}


    #region ComboFuncions
	public int GetFirstAnimeState()
	{
		int comboID = ComboID;

		Combo combo = Combo.GetComboByID(comboID);
		// A missing combo gives -1 here, while GetEndAnimeState gives 0 in the same case.
		if (combo == null) return -1;

		return combo.FirstAnimeID;
	}
	
	
	public int GetEndAnimeState()
	{
		int comboID = ComboID;

		Combo combo = Combo.GetComboByID(comboID);
		if (combo == null) return 0;


		return combo.EndAnimeID;

	}
    #endregion //ComboFuncions

	

	/// <summary>
	/// Adds the value of every power slot whose id equals power. If power1 and power3 are both 5
	/// with values 10 and 4, the result for 5 is 14; a power in no slot gives 0.
	/// </summary>
	public int GetPowerValue(int power)
	{
		int value = 0;
		if (tableSkill.power1 == power)
		{
			value += tableSkill.power_value1;
		}
		if (tableSkill.power2 == power)
		{
			value += tableSkill.power_value2;
		}
		if (tableSkill.power3 == power)
		{
			value += tableSkill.power_value3;
		}
		return value;
	}

	protected virtual bool IsGuildSkill()
	{
		return false;
	}

	public string GetPowerDetail()
	{
		StringBuilder sb = new StringBuilder();
		// A slot id of 0 marks an empty slot. Messages from the filled slots are joined with no
		// separator.
		if (tableSkill.power1 != 0)
		{
			sb.Append(Power.GetPowerMsg(tableSkill.power1, tableSkill.power_value1,IsGuildSkill()));
		}
		if (tableSkill.power2 != 0)
		{
			sb.Append(Power.GetPowerMsg(tableSkill.power2, tableSkill.power_value2,IsGuildSkill()));
		}
		if (tableSkill.power3 != 0)
		{
			sb.Append(Power.GetPowerMsg(tableSkill.power3, tableSkill.power_value3,IsGuildSkill()));
		}
		return sb.ToString();
	}

	/// <summary>
	/// Builds these lines in order: a header, damage, power text, costs, and a weapon restriction.
	/// HP and MP costs are added only when positive, and the restriction only when skillweapon is
	/// nonzero.
	/// </summary>
	public string GetDetail()
	{
		StringBuilder sb = new StringBuilder();
		sb.AppendLine("当前等级");
		sb.AppendLine("伤害:" + tableSkill.damage);

		sb.Append("属性:");

		sb.Append(GetPowerDetail());

		sb.AppendLine();

		sb.Append("消耗:");
		if (tableSkill.usehp > 0)
		{
			sb.Append(tableSkill.usehp + "生命 ");
		}
		if (tableSkill.usemp > 0)
		{
			sb.Append(tableSkill.usemp + "耐力");
		}
		sb.AppendLine();
		if (tableSkill.skillweapon != 0)
		{
			sb.AppendLine("武器限制:" + Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_ItemType, tableSkill.skillweapon));
		}

		return sb.ToString();

	}

	public string GetNextDetail()
	{
		// Looks one level above the effective level. With no such row, it returns the max-level
		// text instead of a detail block.
		CSVSkill next = CSVSkill.GetSkill(mSkillID, GetLevel() + 1);
		if (next == null)
		{
			return "已经最高级";
		}
		StringBuilder sb = new StringBuilder();
		sb.AppendLine("下一等级");
		sb.AppendLine(next.damage + "");
		if (next.power1 != 0)
		{
			sb.Append(Power.GetPowerMsg(next.power1, next.power_value1,IsGuildSkill()));
		}
		if (next.power2 != 0)
		{
			sb.Append(Power.GetPowerMsg(next.power2, next.power_value2,IsGuildSkill()));
		}
		if (next.power3 != 0)
		{
			sb.Append(Power.GetPowerMsg(next.power3, next.power_value3,IsGuildSkill()));
		}
		sb.AppendLine();

		if (next.usehp > 0)
		{
			sb.Append(next.usehp + "生命 ");
		}
		if (next.usemp > 0)
		{
			sb.Append(next.usemp + "耐力");
		}

		sb.AppendLine();

		if (next.skillweapon != 0)
		{
			sb.AppendLine(Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_ItemType, next.skillweapon));
		}




		return sb.ToString();
	}

    /// <summary>
    /// Must read fields in the order ToBytes writes them. The two int16 levels widen to int, and
    /// then the row is looked up again.
    /// </summary>
    public virtual void FromBytes(BinaryReader reader)
    {
		mSkillID = reader.ReadInt32();
        mBaseLevel = reader.ReadInt16();
		mExLevel = reader.ReadInt16();
		SetCSVSkill();

    }

    public virtual void ToBytes(BinaryWriter writer)
    {
		writer.Write(mSkillID);
		// Levels are narrowed to 16 bits, matching the two ReadInt16 calls in FromBytes.
		writer.Write((Int16)mBaseLevel);
		writer.Write((Int16)mExLevel);
    }
}
