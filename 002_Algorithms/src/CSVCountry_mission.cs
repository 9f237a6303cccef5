/*
 * Parses a pipe-separated table of eighteen integer columns into CSVCountry_mission rows and keeps
 * them in a static dictionary keyed by id. The string overload of LoadCSVCountry_mission loads a
 * Unity text resource and passes its UTF-8 bytes to the byte overload. The byte overload drops one
 * header line and fills each row field by field in column order. GetCountry_mission reads that
 * dictionary and returns null until the id has been loaded.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class CSVCountry_mission
{
	public int id;
	public int mission_id;
	public int type;
	public int property;
	public int num;
	public int exp;
	public int exp_x;
	public int req_item1;
	public int honor1;
	public int req_item2;
	public int honor2;
	public int req_item3;
	public int honor3;
	public int target;
	public int money2;
	public int money3;
	public int build;
	public int level;
	  
	/// <summary>
	/// 国家建筑任务
	/// </summary>
	public CSVCountry_mission()
	{
	}
   
	/// <summary>
	/// Shared by all callers and never cleared here, so each id may be loaded only once. The key is
	/// the row id, not mission_id.
	/// </summary>
	public static Dictionary<long, CSVCountry_mission> CSVDataBase_Country_missions = new Dictionary<long, CSVCountry_mission>();
	
	public static CSVCountry_mission GetCountry_mission(int id)
	{       
		CSVCountry_mission vo;
		if(CSVDataBase_Country_missions.TryGetValue(id, out vo))
		{
			return vo;
		}
		return null;   
	}
	
	public static bool LoadCSVCountry_mission(string strFile)
	{
		TextAsset text = (TextAsset)Resources.Load(strFile);
		if(text == null)
		{            
			Debug.LogError("LoadCSVCountry_mission Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVCountry_mission(Encoding.UTF8.GetBytes(text.text));
	}
   
	public static bool LoadCSVCountry_mission(byte[] data)
	{    
		MemoryStream m = new MemoryStream(data); 
		StreamReader reader = null;
		try
		{       
			reader = new StreamReader(m, System.Text.Encoding.UTF8);
			// Discards one header line. Every following line must hold at least eighteen integer
			// fields.
			reader.ReadLine();
            //id|任务id|类型|属性|要完成个数|经验|经验系数|需求物品|提升军团分数|需求物品2|提升军团分数|需求物品3|提升军团分数|达到目标|需求金钱|需求魔晶|需要建筑|需要建筑等级|
            //int|int|int|int|int|int|int|int|int|int|int|int|int|int|int|int|int|int|
			string line = reader.ReadLine();
			while (line != null)
			{
				string[] vecLine = line.Trim().Split('|');
				int index = 0;
				CSVCountry_mission item = new CSVCountry_mission();
                    // Eighteen integer columns are read in this order. The three req_item and
                    // honor pairs occupy indexes 7 to 12, then target, money2, money3, build and
                    // level fill indexes 13 to 17.
                    item.id = System.Convert.ToInt32(vecLine[index++]);
                    item.mission_id = System.Convert.ToInt32(vecLine[index++]);
                    item.type = System.Convert.ToInt32(vecLine[index++]);
                    item.property = System.Convert.ToInt32(vecLine[index++]);
                    item.num = System.Convert.ToInt32(vecLine[index++]);
                    item.exp = System.Convert.ToInt32(vecLine[index++]);
                    item.exp_x = System.Convert.ToInt32(vecLine[index++]);
                    item.req_item1 = System.Convert.ToInt32(vecLine[index++]);
                    item.honor1 = System.Convert.ToInt32(vecLine[index++]);
                    item.req_item2 = System.Convert.ToInt32(vecLine[index++]);
                    item.honor2 = System.Convert.ToInt32(vecLine[index++]);
                    item.req_item3 = System.Convert.ToInt32(vecLine[index++]);
                    item.honor3 = System.Convert.ToInt32(vecLine[index++]);
                    item.target = System.Convert.ToInt32(vecLine[index++]);
                    item.money2 = System.Convert.ToInt32(vecLine[index++]);
                    item.money3 = System.Convert.ToInt32(vecLine[index++]);
                    item.build = System.Convert.ToInt32(vecLine[index++]);
                    item.level = System.Convert.ToInt32(vecLine[index++]);
				// A repeated id throws on Add, and the catch returns false. Rows added earlier
				// stay loaded.
				CSVDataBase_Country_missions.Add(item.id, item);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVCountry_mission load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;		
		}
		return true;
	}
	
	
}
