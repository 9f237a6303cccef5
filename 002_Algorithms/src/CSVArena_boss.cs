/*
 * Loads boss stat rows from pipe-separated text into a static dictionary keyed by the row id. Each
 * line after the header is split on '|' and read into one CSVArena_boss, with its 34 fields in
 * declaration order. The string overload gets the text through Resources and forwards it as UTF-8
 * bytes. GetArena_boss reads the dictionary and returns null for an id not loaded.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using System.Text;


public class CSVArena_boss
{
	 //编号
	public int id;
	 //组id
	public int boss_group;
	 //bossid
	public int bossid;
	 //名称
	public string strname;
	 //魔女简介
	public string strinfo;
	 //等级
	public int level;
	 //头像
	public int icon;
	 //模型
	public int model;
	 //速度
	public int speed;
	 //生命值
	public int hpvalue;
	 //魔法值
	public int mpvalue;
	 //攻击力
	public int atk;
	 //防御力
	public int def;
	 //暴击
	public int crit;
	 //韧性
	public int toughness;
	 //僵直抗性
	public int ankylosing;
	 //伤害类型
	public int dmgtype;
	 //类性相生
	public int dmgvalue;
	 //抗性类型
	public int deftype;
	 //抗性相生
	public int defvalue;
	 //冰冻攻击
	public int froezn_atk;
	 //燃烧攻击
	public int burning_atk;
	 //中毒攻击
	public int posion_atk;
	 //瘫痪攻击
	public int paralysis_atk;
	 //冰冻抗性
	public int froezn_def;
	 //燃烧抗性
	public int burning_def;
	 //中毒抗性
	public int posion_def;
	 //瘫痪抗性
	public int paralysis_def;
	 //技能1
	public int skill_1;
	 //技能2
	public int skill_2;
	 //技能3
	public int skill_3;
	 //技能4
	public int skill_4;
	 //技能5
	public int skill_5;
	 //本场时间
	public int downtime;


	/// <summary>
	/// The key is the id column, not bossid or boss_group, so looking up by either of those finds
	/// nothing unless the numbers happen to coincide. Loading only appends to this table.
	/// </summary>
	static public Dictionary<long, CSVArena_boss> CSVDataBase_Arena_bosss = new Dictionary<long, CSVArena_boss>() ;
	
	static public CSVArena_boss GetArena_boss(int id)
	{
		CSVArena_boss retcsv ;
		if (CSVDataBase_Arena_bosss.TryGetValue( id, out retcsv ))
			return retcsv ;
		
		return null ;
	}
	static public bool LoadCSVArena_boss(string strFile)
	{
		TextAsset txASset = Resources.Load(strFile) as TextAsset ;
		if (txASset == null)
		{
			Debug.LogError( "LoadCSVArena_boss Resources.Load(strFile) is null, strFile == " + strFile ) ;
			return false;
		}
		
		return LoadCSVArena_boss(Encoding.UTF8.GetBytes(txASset.text)) ;
	}
	
	static public bool LoadCSVArena_boss(byte[] data)
	{
		Stream fileStream = new MemoryStream(data);
		StreamReader file = null;
		
		try
		{
			file = new StreamReader(fileStream, Encoding.UTF8);

			// The first line is a header and is never parsed. With no further lines, the method
			// returns true and the table is unchanged.
			file.ReadLine();
			string strtext = file.ReadLine();
			while (strtext != null)
			{
				// Fields are split on '|' with no escaping, so a '|' inside strname or strinfo
				// pushes every later stat one column to the right. That usually ends in a
				// FormatException or a too-short row.
				string[] strrqq = strtext.Trim().Split('|');
				int value_index = 0 ;
				
				CSVArena_boss csv = new CSVArena_boss();
				
				// A row needs all 34 fields, indexes 0 to 33. If a field is missing, the row
				// throws IndexOutOfRangeException, and if it is extra, it is ignored.
				csv.id = Convert.ToInt32(strrqq[value_index++]);
				csv.boss_group = Convert.ToInt32(strrqq[value_index++]);
				csv.bossid = Convert.ToInt32(strrqq[value_index++]);
				// Columns 3 and 4 are the only text columns. They are trimmed and may be empty,
				// unlike the numeric columns, where an empty field fails the load.
				csv.strname = strrqq[value_index++].Trim();
				csv.strinfo = strrqq[value_index++].Trim();
				csv.level = Convert.ToInt32(strrqq[value_index++]);
				csv.icon = Convert.ToInt32(strrqq[value_index++]);
				csv.model = Convert.ToInt32(strrqq[value_index++]);
				csv.speed = Convert.ToInt32(strrqq[value_index++]);
				csv.hpvalue = Convert.ToInt32(strrqq[value_index++]);
				csv.mpvalue = Convert.ToInt32(strrqq[value_index++]);
				csv.atk = Convert.ToInt32(strrqq[value_index++]);
				csv.def = Convert.ToInt32(strrqq[value_index++]);
				csv.crit = Convert.ToInt32(strrqq[value_index++]);
				csv.toughness = Convert.ToInt32(strrqq[value_index++]);
				csv.ankylosing = Convert.ToInt32(strrqq[value_index++]);
				csv.dmgtype = Convert.ToInt32(strrqq[value_index++]);
				csv.dmgvalue = Convert.ToInt32(strrqq[value_index++]);
				csv.deftype = Convert.ToInt32(strrqq[value_index++]);
				csv.defvalue = Convert.ToInt32(strrqq[value_index++]);
				// The four status attack columns come before the four matching resistance columns,
				// in the same element order.
				csv.froezn_atk = Convert.ToInt32(strrqq[value_index++]);
				csv.burning_atk = Convert.ToInt32(strrqq[value_index++]);
				csv.posion_atk = Convert.ToInt32(strrqq[value_index++]);
				csv.paralysis_atk = Convert.ToInt32(strrqq[value_index++]);
				csv.froezn_def = Convert.ToInt32(strrqq[value_index++]);
				csv.burning_def = Convert.ToInt32(strrqq[value_index++]);
				csv.posion_def = Convert.ToInt32(strrqq[value_index++]);
				csv.paralysis_def = Convert.ToInt32(strrqq[value_index++]);
				// Five fixed skill slots are read whatever their values, and zero is stored like
				// any other number.
				csv.skill_1 = Convert.ToInt32(strrqq[value_index++]);
				csv.skill_2 = Convert.ToInt32(strrqq[value_index++]);
				csv.skill_3 = Convert.ToInt32(strrqq[value_index++]);
				csv.skill_4 = Convert.ToInt32(strrqq[value_index++]);
				csv.skill_5 = Convert.ToInt32(strrqq[value_index++]);
				csv.downtime = Convert.ToInt32(strrqq[value_index++]);
				

				// A repeated id makes Add throw, which the catch below reports as a failed load.
				CSVDataBase_Arena_bosss.Add(csv.id, csv);
				
				strtext = file.ReadLine();
			}
			
			file.Close() ;
			file.Dispose();
			
			return true ;
		}
		catch (System.Exception exc)
		{
			// The table keeps every row added before the failing line.
			Debug.LogError("LoadCSVArena_boss load failed");
			Debug.LogError(exc.Message);
			
			file.Close();
			file.Dispose();
			
			return false ;
		}
	}
}
