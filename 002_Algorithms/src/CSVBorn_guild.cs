/*
 * Parses a pipe-separated text table into CSVBorn_guild rows and keeps them in a static dictionary
 * keyed by id. The string overload of LoadCSVBorn_guild fetches a Unity TextAsset, turns its text
 * into UTF-8 bytes and passes them to the byte overload. The byte overload skips one header line
 * and converts each later line into fourteen integers in column order. GetBorn_guild only reads
 * that dictionary, so it returns null for every id until a load has succeeded.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class CSVBorn_guild
{
	public int id;
	public int manual;
	public int manualtime;
	public int skillpoint;
	public int skilltime;
	public int money1;
	public int money2;
	public int money3;
	public int item1;
	public int amount1;
	public int item2;
	public int amount2;
	public int item3;
	public int amount3;
	  
	/// <summary>
	/// 发起人出生蛊记录
	/// </summary>
	public CSVBorn_guild()
	{
	}
   
	/// <summary>
	/// Shared by all callers and never cleared here, so loading the same table twice fails on the
	/// first repeated id. The int id is widened to the long key.
	/// </summary>
	public static Dictionary<long, CSVBorn_guild> CSVDataBase_Born_guilds = new Dictionary<long, CSVBorn_guild>();
	
	public static CSVBorn_guild GetBorn_guild(int id)
	{       
		CSVBorn_guild vo;
		if(CSVDataBase_Born_guilds.TryGetValue(id, out vo))
		{
			return vo;
		}
		return null;   
	}
	
	public static bool LoadCSVBorn_guild(string strFile)
	{
		TextAsset text = (TextAsset)Resources.Load(strFile);
		if(text == null)
		{            
			Debug.LogError("LoadCSVBorn_guild Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVBorn_guild(Encoding.UTF8.GetBytes(text.text));
	}
   
	public static bool LoadCSVBorn_guild(byte[] data)
	{    
		MemoryStream m = new MemoryStream(data); 
		StreamReader reader = null;
		try
		{       
			reader = new StreamReader(m, System.Text.Encoding.UTF8);
			// Discards the first line as a header. Each later line, up to the end of the stream,
			// is parsed as a data row.
			reader.ReadLine();
            //id|手册拥有精英人数|手册需要魔晶时间|技能拥有精英人数|技能需魔晶时间|需求金钱1|需求金钱2|需求金钱3|物品ID1|物品数量1|物品ID2|物品数量2|物品ID3|物品数量3|
            //int|int|int|int|int|int|int|int|int|int|int|int|int|int|
			string line = reader.ReadLine();
			while (line != null)
			{
				string[] vecLine = line.Trim().Split('|');
				int index = 0;
				CSVBorn_guild item = new CSVBorn_guild();
                    // Columns are read strictly left to right, so the data must list them in this
                    // assignment order. A row with fewer than fourteen fields throws, and any
                    // extra field is ignored, such as the empty one after a trailing '|'.
                    item.id = System.Convert.ToInt32(vecLine[index++]);
                    item.manual = System.Convert.ToInt32(vecLine[index++]);
                    item.manualtime = System.Convert.ToInt32(vecLine[index++]);
                    item.skillpoint = System.Convert.ToInt32(vecLine[index++]);
                    item.skilltime = System.Convert.ToInt32(vecLine[index++]);
                    item.money1 = System.Convert.ToInt32(vecLine[index++]);
                    item.money2 = System.Convert.ToInt32(vecLine[index++]);
                    item.money3 = System.Convert.ToInt32(vecLine[index++]);
                    item.item1 = System.Convert.ToInt32(vecLine[index++]);
                    item.amount1 = System.Convert.ToInt32(vecLine[index++]);
                    item.item2 = System.Convert.ToInt32(vecLine[index++]);
                    item.amount2 = System.Convert.ToInt32(vecLine[index++]);
                    item.item3 = System.Convert.ToInt32(vecLine[index++]);
                    item.amount3 = System.Convert.ToInt32(vecLine[index++]);
				// A repeated id makes Add throw, ending the load with false. Rows added before
				// that line remain in the dictionary.
				CSVDataBase_Born_guilds.Add(item.id, item);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVBorn_guild load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;		
		}
		return true;
	}
	
	
}
