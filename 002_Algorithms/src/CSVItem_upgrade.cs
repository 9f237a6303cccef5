/*
 * Loads upgrade rows from a '|'-separated text resource and indexes them by the combination of
 * level, grade and sort_type rather than by id. Lookup and loading both build the key through
 * GetKey, so the two always agree.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVItem_upgrade
{
	public int id;
	public int level;
	public int grade;
	public int sort_type;
	public int money3;


	public static Dictionary<long, CSVItem_upgrade> CSVDataBase_Item_upgrades = new Dictionary<long, CSVItem_upgrade>();

	//强化等级, 品阶, 排序类型
	public static long GetKey(int level, int grade, int sort_type)
	{
		// Level fills the high 32 bits and grade * 100 + sort_type the low ones. For example, (5,
		// 3, 2) gives GetTwoKey(5, 302) = 21474836782. sort_type must stay within 0..99, or (3,
		// 100) collides with (4, 0).
		return CSVLoader.GetTwoKey(level, grade * 100 + sort_type);
	}

	public static CSVItem_upgrade GetItem_upgrade(int level, int grade, int sort_type)
	{
		CSVItem_upgrade data;
		if(CSVDataBase_Item_upgrades.TryGetValue(GetKey(level, grade, sort_type), out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVItem_upgrade(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVItem_upgrade Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVItem_upgrade(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Item_upgrade类数据
	public static bool LoadCSVItem_upgrade(byte[] data)
	{
		MemoryStream stream = new MemoryStream(data);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			//id|强化等级|品阶|排序类型|费用|
			string line = reader.ReadLine();
			line = reader.ReadLine();
			while (line != null)
			{
				string[] values = line.Trim().Split('|');
				//define the column number
				int column = 0;
				CSVItem_upgrade _csvItem_upgrade = new CSVItem_upgrade();
				
				_csvItem_upgrade.id = System.Convert.ToInt32(values[column++]);
				_csvItem_upgrade.level = System.Convert.ToInt32(values[column++]);
				_csvItem_upgrade.grade = System.Convert.ToInt32(values[column++]);
				_csvItem_upgrade.sort_type = System.Convert.ToInt32(values[column++]);
				_csvItem_upgrade.money3 = System.Convert.ToInt32(values[column++]);

				// The id column is stored but not used as a key. Two rows with the same level,
				// grade and sort_type make Add throw, and the load returns false.
				CSVDataBase_Item_upgrades.Add(GetKey(_csvItem_upgrade.level, _csvItem_upgrade.grade, _csvItem_upgrade.sort_type), _csvItem_upgrade);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVItem_upgrade load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
