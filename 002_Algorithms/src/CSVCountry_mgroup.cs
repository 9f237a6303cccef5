/*
 * Reads a pipe-separated table of four integer columns into CSVCountry_mgroup rows, keyed by id in
 * a static dictionary. A resource path is turned into UTF-8 bytes, and after one header line each
 * row is parsed in column order. GetCountry_mgroup returns the row for an id or null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class CSVCountry_mgroup
{
	public int id;
	public int group_id;
	public int array;
	public int mission_id;
	  
	/// <summary>
	/// 国家建筑任务组
	/// </summary>
	public CSVCountry_mgroup()
	{
	}
   
	/// <summary>
	/// Keyed by the row id rather than group_id. The rows of one group, each with its array
	/// position and mission_id, are found by scanning the values, not through GetCountry_mgroup.
	/// </summary>
	public static Dictionary<long, CSVCountry_mgroup> CSVDataBase_Country_mgroups = new Dictionary<long, CSVCountry_mgroup>();
	
	public static CSVCountry_mgroup GetCountry_mgroup(int id)
	{       
		CSVCountry_mgroup vo;
		if(CSVDataBase_Country_mgroups.TryGetValue(id, out vo))
		{
			return vo;
		}
		return null;   
	}
	
	public static bool LoadCSVCountry_mgroup(string strFile)
	{
		TextAsset text = (TextAsset)Resources.Load(strFile);
		if(text == null)
		{            
			Debug.LogError("LoadCSVCountry_mgroup Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVCountry_mgroup(Encoding.UTF8.GetBytes(text.text));
	}
   
	public static bool LoadCSVCountry_mgroup(byte[] data)
	{    
		MemoryStream m = new MemoryStream(data); 
		StreamReader reader = null;
		try
		{       
			reader = new StreamReader(m, System.Text.Encoding.UTF8);
			reader.ReadLine();
            //id|任务组id|出现队列|对应任务id|
            //int|int|int|int|
			string line = reader.ReadLine();
			while (line != null)
			{
				string[] vecLine = line.Trim().Split('|');
				int index = 0;
				CSVCountry_mgroup item = new CSVCountry_mgroup();
                    item.id = System.Convert.ToInt32(vecLine[index++]);
                    item.group_id = System.Convert.ToInt32(vecLine[index++]);
                    item.array = System.Convert.ToInt32(vecLine[index++]);
                    item.mission_id = System.Convert.ToInt32(vecLine[index++]);
				// Duplicate ids throw here and end the load with false. Duplicate group_id or
				// array values are accepted.
				CSVDataBase_Country_mgroups.Add(item.id, item);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVCountry_mgroup load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;		
		}
		return true;
	}
	
	
}
