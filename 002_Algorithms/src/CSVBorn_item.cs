/*
 * Turns a pipe-separated table of four integer columns into CSVBorn_item rows stored in a static
 * dictionary by id. Loading runs from the resource path to UTF-8 bytes, then parses line by line
 * after one skipped header line. GetBorn_item reads the dictionary and gives null for unknown ids.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class CSVBorn_item
{
	public int id;
	public int heroid;
	public int item;
	public int position;
	  
	/// <summary>
	/// 发起人出生物品
	/// </summary>
	public CSVBorn_item()
	{
	}
   
	public static Dictionary<long, CSVBorn_item> CSVDataBase_Born_items = new Dictionary<long, CSVBorn_item>();
	
	public static CSVBorn_item GetBorn_item(int id)
	{       
		CSVBorn_item vo;
		if(CSVDataBase_Born_items.TryGetValue(id, out vo))
		{
			return vo;
		}
		return null;   
	}
	
	public static bool LoadCSVBorn_item(string strFile)
	{
		TextAsset text = (TextAsset)Resources.Load(strFile);
		if(text == null)
		{            
			Debug.LogError("LoadCSVBorn_item Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVBorn_item(Encoding.UTF8.GetBytes(text.text));
	}
   
	public static bool LoadCSVBorn_item(byte[] data)
	{    
		MemoryStream m = new MemoryStream(data); 
		StreamReader reader = null;
		try
		{       
			reader = new StreamReader(m, System.Text.Encoding.UTF8);
			reader.ReadLine();
            //id|英雄|物品id|位置|
            //int|int|int|int|
			string line = reader.ReadLine();
			while (line != null)
			{
				// Example: the row "7|2|300|1|" splits into five elements. Indexes 0 to 3 fill id
				// 7, heroid 2, item 300 and position 1, and the trailing empty element is never
				// read.
				string[] vecLine = line.Trim().Split('|');
				int index = 0;
				CSVBorn_item item = new CSVBorn_item();
                    item.id = System.Convert.ToInt32(vecLine[index++]);
                    item.heroid = System.Convert.ToInt32(vecLine[index++]);
                    item.item = System.Convert.ToInt32(vecLine[index++]);
                    item.position = System.Convert.ToInt32(vecLine[index++]);
				// Keyed by id only, so several rows may share a heroid. A duplicate id throws and
				// the load returns false.
				CSVDataBase_Born_items.Add(item.id, item);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVBorn_item load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;		
		}
		return true;
	}
	
	
}
