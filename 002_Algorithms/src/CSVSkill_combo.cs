/*
 * Loads skill combo step rows into a static dictionary keyed by the id column; each row has
 * fifteen integers followed by one string. Loading follows the same path as the other tables:
 * Resources text to bytes, header skipped, each row split on '|' and converted in column order,
 * then added. Lookup is by id alone, so combo_id and combo_index are stored values, not keys.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class CSVSkill_combo
{
	public int id;
	public int combo_id;
	public int combo_index;
	public int eventType;
	public int eventTime;
	public int AtkPer;
	public int bodyTime;
	public int invincibleTime;
	public int disappearTime;
	public int shiftX;
	public int shiftY;
	public int speed;
	public int emitterID;
	public int angle;
	public int anim_id;
	public string stratk_ranges;
	
	public static Dictionary<long, CSVSkill_combo> CSVDataBase_Skill_combos = new Dictionary<long, CSVSkill_combo>();
	/// <summary>
	/// Returns the row whose id column equals the argument, or null. Gathering the steps of one
	/// combo in order means filtering values by combo_id and sorting by combo_index, which this
	/// class does not do.
	/// </summary>
	public static CSVSkill_combo GetSkill_combo(int id)
	{
		CSVSkill_combo data;
    	if (CSVDataBase_Skill_combos.TryGetValue(id, out data))
		{
			return data;
		}
        return null;
    }


	public static bool LoadCSVSkill_combo(string strFile)
	{
		TextAsset asset = (TextAsset)Resources.Load(strFile);
		if (asset == null)
		{
			Debug.LogError("LoadCSVSkill_combo Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVSkill_combo(System.Text.Encoding.UTF8.GetBytes(asset.text));
	}
	
	public static bool LoadCSVSkill_combo(byte[] data)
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
				// Example: a row starting "40|5|1|" gives id 40, combo_id 5 and combo_index 1. The
				// remaining integer columns follow in declaration order, and stratk_ranges is the
				// sixteenth field.
				string[] param = line.Trim().Split(new char[] { '|' });
	
				int i = 0;
				CSVSkill_combo info = new CSVSkill_combo();
				info.id = System.Convert.ToInt32(param[i++]);
				info.combo_id = System.Convert.ToInt32(param[i++]);
				info.combo_index = System.Convert.ToInt32(param[i++]);
				info.eventType = System.Convert.ToInt32(param[i++]);
				info.eventTime = System.Convert.ToInt32(param[i++]);
				info.AtkPer = System.Convert.ToInt32(param[i++]);
				info.bodyTime = System.Convert.ToInt32(param[i++]);
				info.invincibleTime = System.Convert.ToInt32(param[i++]);
				info.disappearTime = System.Convert.ToInt32(param[i++]);
				info.shiftX = System.Convert.ToInt32(param[i++]);
				info.shiftY = System.Convert.ToInt32(param[i++]);
				info.speed = System.Convert.ToInt32(param[i++]);
				info.emitterID = System.Convert.ToInt32(param[i++]);
				info.angle = System.Convert.ToInt32(param[i++]);
				info.anim_id = System.Convert.ToInt32(param[i++]);
				// stratk_ranges is kept as trimmed text and its contents are not parsed here;
				// because rows are split on '|', this text cannot contain a pipe.
				info.stratk_ranges = param[i++].Trim();
	
				// A duplicate id makes Add throw; the load logs and returns false, and rows added
				// before it stay in the shared dictionary.
				CSVDataBase_Skill_combos.Add(info.id, info);
	
				line = rdr.ReadLine();
			}
	
			rdr.Close();
			rdr.Dispose();
			return true;
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVSkill_combo load failed");
			Debug.LogError(e.Message);
			rdr.Close();
			rdr.Dispose();
			return false;
		}
	}
}
