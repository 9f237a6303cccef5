/*
 * Reads a pipe-separated table of five integer columns into CSVBorn_skill rows. Unlike the
 * id-keyed tables, the static dictionary is keyed by CSVLoader.GetTwoKey of each row's heroid and
 * position. GetBorn_skill rebuilds a key from its two arguments the same way, so lookups go by
 * that pair rather than by id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class CSVBorn_skill
{
	public int id;
	public int heroid;
	public int skillid;
	public int skilllv;
	public int position;
	  
	/// <summary>
	/// 发起人出生技能
	/// </summary>
	public CSVBorn_skill()
	{
	}
   
	public static Dictionary<long, CSVBorn_skill> CSVDataBase_Born_skills = new Dictionary<long, CSVBorn_skill>();
	
	/// <summary>
	/// The first argument is matched against heroid and the second against position, since those
	/// are the values the loader passes to GetTwoKey. Null means no row was stored under that pair.
	/// </summary>
	public static CSVBorn_skill GetBorn_skill(int id, int level)
	{
		long key = CSVLoader.GetTwoKey(id, level);
		CSVBorn_skill vo;
		if(CSVDataBase_Born_skills.TryGetValue(key, out vo))
		{
			return vo;
		}
		return null;   
	}
	
	public static bool LoadCSVBorn_skill(string strFile)
	{
		TextAsset text = (TextAsset)Resources.Load(strFile);
		if(text == null)
		{            
			Debug.LogError("LoadCSVBorn_skill Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVBorn_skill(Encoding.UTF8.GetBytes(text.text));
	}
   
	public static bool LoadCSVBorn_skill(byte[] data)
	{    
		MemoryStream m = new MemoryStream(data); 
		StreamReader reader = null;
		try
		{       
			reader = new StreamReader(m, System.Text.Encoding.UTF8);
			reader.ReadLine();
            //id|英雄|技能|技能等级|位置|
            //int|int|int|int|int|
			string line = reader.ReadLine();
			while (line != null)
			{
				string[] vecLine = line.Trim().Split('|');
				int index = 0;
				CSVBorn_skill item = new CSVBorn_skill();
                    item.id = System.Convert.ToInt32(vecLine[index++]);
                    item.heroid = System.Convert.ToInt32(vecLine[index++]);
                    item.skillid = System.Convert.ToInt32(vecLine[index++]);
                    item.skilllv = System.Convert.ToInt32(vecLine[index++]);
                    item.position = System.Convert.ToInt32(vecLine[index++]);
				// The id column is parsed but not used as the key. Two rows with the same heroid
				// and position throw on Add and fail the load, even when their ids differ.
				CSVDataBase_Born_skills.Add(CSVLoader.GetTwoKey(item.heroid, item.position), item);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVBorn_skill load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;		
		}
		return true;
	}
	
	
}
