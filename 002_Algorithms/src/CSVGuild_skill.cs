/*
 * Reads guild skill rows (guild level, skill, skill level, type, unlock item) from a
 * pipe-separated resource into a static dictionary keyed by id, and serves lookups by id. The text
 * overload resolves the asset and delegates parsing to the byte overload, which reports success or
 * failure as a bool.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVGuild_skill
{
	public int id;
	public int guildlv;
	public int skillid;
	public int skilllevel;
	public int type;
	public int unlock_item;


	/// <summary>
	/// Keyed by the id column only. Finding every skill for one guild level would mean scanning the
	/// values.
	/// </summary>
	public static Dictionary<long, CSVGuild_skill> CSVDataBase_Guild_skills = new Dictionary<long, CSVGuild_skill>();

	public static CSVGuild_skill GetGuild_skill(int id)
	{
		CSVGuild_skill data;
		if(CSVDataBase_Guild_skills.TryGetValue(id, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVGuild_skill(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVGuild_skill Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVGuild_skill(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Guild_skill类数据
	public static bool LoadCSVGuild_skill(byte[] data)
	{
		MemoryStream stream = new MemoryStream(data);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			string line = reader.ReadLine();
			line = reader.ReadLine();
			while (line != null)
			{
				string[] values = line.Trim().Split('|');
				//define the column number
				int column = 0;
				CSVGuild_skill _csvGuild_skill = new CSVGuild_skill();
				
                // Convert.ToInt32 parses with the current culture and allows spaces around the
                // digits, but it throws on an empty cell.
                _csvGuild_skill.id = System.Convert.ToInt32(values[column++]);
				_csvGuild_skill.guildlv = System.Convert.ToInt32(values[column++]);
				_csvGuild_skill.skillid = System.Convert.ToInt32(values[column++]);
				_csvGuild_skill.skilllevel = System.Convert.ToInt32(values[column++]);
				_csvGuild_skill.type = System.Convert.ToInt32(values[column++]);
				_csvGuild_skill.unlock_item = System.Convert.ToInt32(values[column++]);

				// Add throws on a repeated id, and that sends control to the catch.
				CSVDataBase_Guild_skills.Add(_csvGuild_skill.id, _csvGuild_skill);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVGuild_skill load failed");
			Debug.LogError(ex.Message);
			
			// The failure path still closes the reader before returning false. Rows read so far
			// are kept.
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
