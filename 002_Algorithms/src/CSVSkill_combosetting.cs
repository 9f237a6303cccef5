/*
 * Loads pipe-separated combo settings into a static dictionary keyed by id and serves lookups from
 * it. The string overload reads a Resources TextAsset and re-encodes its text as UTF-8 bytes for
 * the byte overload. The byte overload skips the first line, builds one entry per remaining line,
 * and on any exception logs and returns false.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVSkill_combosetting
{
	public int id;
	public int combo_time;
	public int breakTime;
	public string strani_id_list;
	public string strani_time_list;


	public static Dictionary<long, CSVSkill_combosetting> CSVDataBase_Skill_combosettings = new Dictionary<long, CSVSkill_combosetting>();

	public static CSVSkill_combosetting GetSkill_combosetting(int id)
	{
		CSVSkill_combosetting data;
		// The int id widens to the long key; an id that was never loaded returns null.
		if(CSVDataBase_Skill_combosettings.TryGetValue(id, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVSkill_combosetting(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVSkill_combosetting Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVSkill_combosetting(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Skill_combosetting类数据
	public static bool LoadCSVSkill_combosetting(byte[] data)
	{
		MemoryStream stream = new MemoryStream(data);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			//连招id|完成时间|连招判断时间|动作列表|动作时间列表|
			string line = reader.ReadLine();
			// The first ReadLine consumed the header row, so parsing starts at the second line.
			line = reader.ReadLine();
			while (line != null)
			{
				// A line with fewer than five fields, an empty line, or a non-integer in the first
				// three fields throws; the catch returns false and keeps the rows already added.
				string[] values = line.Trim().Split('|');
				//define the column number
				int column = 0;
				CSVSkill_combosetting _csvSkill_combosetting = new CSVSkill_combosetting();
				
				_csvSkill_combosetting.id = System.Convert.ToInt32(values[column++]);
				_csvSkill_combosetting.combo_time = System.Convert.ToInt32(values[column++]);
				_csvSkill_combosetting.breakTime = System.Convert.ToInt32(values[column++]);
				_csvSkill_combosetting.strani_id_list = values[column++].Trim();
				_csvSkill_combosetting.strani_time_list = values[column++].Trim();

				// Add throws on a repeated id, including ids from an earlier load, because nothing
				// here clears the dictionary.
				CSVDataBase_Skill_combosettings.Add(_csvSkill_combosetting.id, _csvSkill_combosetting);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVSkill_combosetting load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
