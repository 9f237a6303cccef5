/*
 * Parses a pipe-separated table of nine integer columns into CSVCountry_building rows and stores
 * them in a static dictionary keyed by id. The string overload loads a Unity text resource and
 * forwards its UTF-8 bytes. The byte overload skips one header line and fills each row in column
 * order. GetCountry_building reads that dictionary and returns null when the id was never loaded.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class CSVCountry_building
{
	public int id;
	public int build;
	public int level;
	public int mission_group;
	public int money2;
	public int money3;
	public int arms;
	public int godpel;
	public int shop_id;
	  
	/// <summary>
	/// 国家建筑
	/// </summary>
	public CSVCountry_building()
	{
	}
   
	/// <summary>
	/// Keyed by row id, while build and level are stored as plain fields. Looking up a building at
	/// a given level therefore means scanning the values.
	/// </summary>
	public static Dictionary<long, CSVCountry_building> CSVDataBase_Country_buildings = new Dictionary<long, CSVCountry_building>();
	
	public static CSVCountry_building GetCountry_building(int id)
	{       
		CSVCountry_building vo;
		if(CSVDataBase_Country_buildings.TryGetValue(id, out vo))
		{
			return vo;
		}
		return null;   
	}
	
	public static bool LoadCSVCountry_building(string strFile)
	{
		TextAsset text = (TextAsset)Resources.Load(strFile);
		if(text == null)
		{            
			Debug.LogError("LoadCSVCountry_building Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVCountry_building(Encoding.UTF8.GetBytes(text.text));
	}
   
	public static bool LoadCSVCountry_building(byte[] data)
	{    
		MemoryStream m = new MemoryStream(data); 
		StreamReader reader = null;
		try
		{       
			reader = new StreamReader(m, System.Text.Encoding.UTF8);
			reader.ReadLine();
            //id|建筑id|等级|任务组|升级需求金钱|升级需求金钱|升级需求军魂|升级需求魔晶|商店id|
            //int|int|int|int|int|int|int|int|int|
			string line = reader.ReadLine();
			while (line != null)
			{
				string[] vecLine = line.Trim().Split('|');
				int index = 0;
				CSVCountry_building item = new CSVCountry_building();
                    // Nine integer columns are read in this fixed order. Both money columns carry
                    // the same header text, so only their position separates money2 from money3.
                    item.id = System.Convert.ToInt32(vecLine[index++]);
                    item.build = System.Convert.ToInt32(vecLine[index++]);
                    item.level = System.Convert.ToInt32(vecLine[index++]);
                    item.mission_group = System.Convert.ToInt32(vecLine[index++]);
                    item.money2 = System.Convert.ToInt32(vecLine[index++]);
                    item.money3 = System.Convert.ToInt32(vecLine[index++]);
                    item.arms = System.Convert.ToInt32(vecLine[index++]);
                    item.godpel = System.Convert.ToInt32(vecLine[index++]);
                    item.shop_id = System.Convert.ToInt32(vecLine[index++]);
				CSVDataBase_Country_buildings.Add(item.id, item);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVCountry_building load failed");
			Debug.LogError(e.Message);
			reader.Close();
			// Any exception inside the loop lands here, including a duplicate id. Rows parsed
			// before it stay in the shared dictionary.
			reader.Dispose();
			return false;		
		}
		return true;
	}
	
	
}
