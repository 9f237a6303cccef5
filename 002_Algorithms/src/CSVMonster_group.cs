/*
 * Loads a pipe-separated monster group table into a static dictionary keyed by id, and answers
 * lookups from it. The string overload fetches a TextAsset from Resources, re-encodes its text as
 * UTF-8 bytes and hands them to the byte overload. The byte overload skips the header row, parses
 * each later row by position and adds it. GetMonster_group returns null for any id that is not
 * loaded, including every id before a load.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class CSVMonster_group
{
	public int id;
	public int monstergroup;
	public int monterid;
	public int order;
	
	/// <summary>
	/// Every caller shares this table, and nothing here clears it; keys are the id column widened
	/// from int to long.
	/// </summary>
	public static Dictionary<long, CSVMonster_group> CSVDataBase_Monster_groups = new Dictionary<long, CSVMonster_group>();
	public static CSVMonster_group GetMonster_group(int id)
	{
		CSVMonster_group data;
    	if (CSVDataBase_Monster_groups.TryGetValue(id, out data))
		{
			return data;
		}
        return null;
    }


	public static bool LoadCSVMonster_group(string strFile)
	{
		TextAsset asset = (TextAsset)Resources.Load(strFile);
		if (asset == null)
		{
			Debug.LogError("LoadCSVMonster_group Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVMonster_group(System.Text.Encoding.UTF8.GetBytes(asset.text));
	}
	
	public static bool LoadCSVMonster_group(byte[] data)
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
				// Fields are read by position after splitting on '|'. A row with fewer than four
				// fields throws IndexOutOfRangeException and the load returns false; extra fields
				// are ignored. Example: "3|12|1005|2" gives id 3, monstergroup 12, monterid 1005,
				// order 2.
				string[] param = line.Trim().Split(new char[] { '|' });
	
				int i = 0;
				CSVMonster_group info = new CSVMonster_group();
				info.id = System.Convert.ToInt32(param[i++]);
				info.monstergroup = System.Convert.ToInt32(param[i++]);
				info.monterid = System.Convert.ToInt32(param[i++]);
				info.order = System.Convert.ToInt32(param[i++]);
	
				// Add throws on a repeated id, so a duplicate row, or loading the same data a
				// second time, ends the load with false; rows added before that stay in the
				// dictionary.
				CSVDataBase_Monster_groups.Add(info.id, info);
	
				line = rdr.ReadLine();
			}
	
			rdr.Close();
			rdr.Dispose();
			return true;
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVMonster_group load failed");
			Debug.LogError(e.Message);
			rdr.Close();
			rdr.Dispose();
			return false;
		}
	}
}
