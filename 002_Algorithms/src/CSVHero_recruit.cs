/*
 * Loads a '|'-separated table from a Unity text resource into a static dictionary keyed by id,
 * where it can be looked up by id. The string loader fetches the resource and passes its UTF-8
 * bytes to the byte loader, which skips the header and parses one row per line.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVHero_recruit
{
	public int id;
	public int heroid;
	public int grade;


	public static Dictionary<long, CSVHero_recruit> CSVDataBase_Hero_recruits = new Dictionary<long, CSVHero_recruit>();

	public static CSVHero_recruit GetHero_recruit(int id)
	{
		CSVHero_recruit data;
		// The int id widens to the long key, and an unknown id gives null.
		if(CSVDataBase_Hero_recruits.TryGetValue(id, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVHero_recruit(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVHero_recruit Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVHero_recruit(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Hero_recruit类数据
	public static bool LoadCSVHero_recruit(byte[] data)
	{
		MemoryStream stream = new MemoryStream(data);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			//id|英雄|品阶|
			string line = reader.ReadLine();
			// The header line was read just above and is discarded; this reads the first data row.
			line = reader.ReadLine();
			while (line != null)
			{
				string[] values = line.Trim().Split('|');
				//define the column number
				int column = 0;
				CSVHero_recruit _csvHero_recruit = new CSVHero_recruit();
				
				_csvHero_recruit.id = System.Convert.ToInt32(values[column++]);
				_csvHero_recruit.heroid = System.Convert.ToInt32(values[column++]);
				_csvHero_recruit.grade = System.Convert.ToInt32(values[column++]);

				// Add throws on a duplicate id, which includes loading the same table twice. The
				// catch then returns false, and rows already added stay in the dictionary.
				CSVDataBase_Hero_recruits.Add(_csvHero_recruit.id, _csvHero_recruit);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVHero_recruit load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
