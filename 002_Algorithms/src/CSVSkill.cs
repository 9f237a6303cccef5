/*
 * Loads skill rows into a static dictionary whose key combines the skillid and level columns
 * through CSVLoader.GetTwoKey, so each skill can have one row per level. GetSkill rebuilds the
 * same key from its two arguments, which therefore mean skillid and level, not the id column. The
 * byte overload reads thirty-six fields per row by position, two of them trimmed strings. Any
 * failure is logged and reported as false, and earlier rows are kept.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class CSVSkill
{
	public int id;
	public int skillid;
	public int level;
	public int sort_type;
	public int type;
	public int icon;
	public string strname;
	public string strinfo;
	public int money1;
	public int money2;
	public int money3;
	public int atkdist;
	public int skillweapon;
	public int reqlevel;
	public int usehp;
	public int usemp;
	public int damage;
	public int cooldown;
	public int pub_cooldown;
	public int power1;
	public int power_value1;
	public int power2;
	public int power_value2;
	public int power3;
	public int power_value3;
	public int atk_type;
	public int target_type;
	public int combo_id;
	public int follow_type;
	public int add_effect_id1;
	public int add_effect_id2;
	public int move;
	public int shiftx;
	public int shifty;
	public int speed;
	public int emitter_target;
	
	/// <summary>
	/// Keys come from GetTwoKey rather than the id column; the id column is parsed and stored but
	/// never used as a key in this class.
	/// </summary>
	public static Dictionary<long, CSVSkill> CSVDataBase_Skills = new Dictionary<long, CSVSkill>();
	public static CSVSkill GetSkill(int id, int level)
	{
		// The loader passes skillid first and level second, and this call keeps the same order so
		// that both sides build matching keys.
		long keyid = CSVLoader.GetTwoKey(id, level);
		
		CSVSkill data;
    	if (CSVDataBase_Skills.TryGetValue(keyid, out data))
		{
			return data;
		}
        return null;
    }


	public static bool LoadCSVSkill(string strFile)
	{
		TextAsset asset = (TextAsset)Resources.Load(strFile);
		if (asset == null)
		{
			Debug.LogError("LoadCSVSkill Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVSkill(System.Text.Encoding.UTF8.GetBytes(asset.text));
	}
	
	public static bool LoadCSVSkill(byte[] data)
	{
		MemoryStream stream = new MemoryStream(data);
		StreamReader rdr = null;
		
		try
		{
			rdr = new StreamReader(stream, System.Text.Encoding.UTF8);
			string line;
	
			// CSV文件放到UTF8无BOM编码
	
			line = rdr.ReadLine(); // this is the header line
			line = rdr.ReadLine();
	
			while (line != null)
			{
				// Column order is fixed: strname and strinfo are positions 7 and 8, and every
				// other field is an integer. A row with fewer than thirty-six fields throws
				// IndexOutOfRangeException at the first missing one.
				string[] param = line.Trim().Split(new char[] { '|' });
	
				int i = 0;
				CSVSkill info = new CSVSkill();
				info.id = System.Convert.ToInt32(param[i++]);
				info.skillid = System.Convert.ToInt32(param[i++]);
				info.level = System.Convert.ToInt32(param[i++]);
				info.sort_type = System.Convert.ToInt32(param[i++]);
				info.type = System.Convert.ToInt32(param[i++]);
				info.icon = System.Convert.ToInt32(param[i++]);
				info.strname = param[i++].Trim();
				info.strinfo = param[i++].Trim();
				info.money1 = System.Convert.ToInt32(param[i++]);
				info.money2 = System.Convert.ToInt32(param[i++]);
				info.money3 = System.Convert.ToInt32(param[i++]);
				info.atkdist = System.Convert.ToInt32(param[i++]);
				info.skillweapon = System.Convert.ToInt32(param[i++]);
				info.reqlevel = System.Convert.ToInt32(param[i++]);
				info.usehp = System.Convert.ToInt32(param[i++]);
				info.usemp = System.Convert.ToInt32(param[i++]);
				info.damage = System.Convert.ToInt32(param[i++]);
				info.cooldown = System.Convert.ToInt32(param[i++]);
				info.pub_cooldown = System.Convert.ToInt32(param[i++]);
				// The three power slots are read as id/value pairs in alternating columns: power1,
				// then power_value1, and so on. Because both are integers, swapping these columns
				// in the data would still parse and simply exchange ids and values.
				info.power1 = System.Convert.ToInt32(param[i++]);
				info.power_value1 = System.Convert.ToInt32(param[i++]);
				info.power2 = System.Convert.ToInt32(param[i++]);
				info.power_value2 = System.Convert.ToInt32(param[i++]);
				info.power3 = System.Convert.ToInt32(param[i++]);
				info.power_value3 = System.Convert.ToInt32(param[i++]);
				info.atk_type = System.Convert.ToInt32(param[i++]);
				info.target_type = System.Convert.ToInt32(param[i++]);
				info.combo_id = System.Convert.ToInt32(param[i++]);
				info.follow_type = System.Convert.ToInt32(param[i++]);
				info.add_effect_id1 = System.Convert.ToInt32(param[i++]);
				info.add_effect_id2 = System.Convert.ToInt32(param[i++]);
				info.move = System.Convert.ToInt32(param[i++]);
				info.shiftx = System.Convert.ToInt32(param[i++]);
				info.shifty = System.Convert.ToInt32(param[i++]);
				info.speed = System.Convert.ToInt32(param[i++]);
				info.emitter_target = System.Convert.ToInt32(param[i++]);
	
				// Add throws if two rows produce the same GetTwoKey value, which makes the whole
				// load return false.
				CSVDataBase_Skills.Add(CSVLoader.GetTwoKey(info.skillid, info.level), info);
	
				line = rdr.ReadLine();
			}
	
			rdr.Close();
			rdr.Dispose();
			return true;
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVSkill load failed");
			Debug.LogError(e.Message);
			rdr.Close();
			rdr.Dispose();
			return false;
		}
	}
}
