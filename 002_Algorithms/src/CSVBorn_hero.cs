/*
 * Loads pipe-separated rows into CSVBorn_hero objects held in a static dictionary keyed by id,
 * mixing integer and string columns. The string overload reads a Unity text resource and forwards
 * its UTF-8 bytes. The byte overload skips the header line and parses eight columns per row.
 * GetBorn_hero is a plain lookup that yields null when the id is absent or nothing has been
 * loaded.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class CSVBorn_hero
{
	public int id;
	public int heroid;
	public string strname;
	public int grade;
	public int bagicon;
	public string stratk;
	public string strskill;
	public string strinfo;
	  
	/// <summary>
	/// 发起人出生英雄
	/// </summary>
	public CSVBorn_hero()
	{
	}
   
	public static Dictionary<long, CSVBorn_hero> CSVDataBase_Born_heros = new Dictionary<long, CSVBorn_hero>();
	
	public static CSVBorn_hero GetBorn_hero(int id)
	{       
		CSVBorn_hero vo;
		if(CSVDataBase_Born_heros.TryGetValue(id, out vo))
		{
			return vo;
		}
		return null;   
	}
	
	public static bool LoadCSVBorn_hero(string strFile)
	{
		TextAsset text = (TextAsset)Resources.Load(strFile);
		if(text == null)
		{            
			Debug.LogError("LoadCSVBorn_hero Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVBorn_hero(Encoding.UTF8.GetBytes(text.text));
	}
   
	public static bool LoadCSVBorn_hero(byte[] data)
	{    
		MemoryStream m = new MemoryStream(data); 
		StreamReader reader = null;
		try
		{       
			reader = new StreamReader(m, System.Text.Encoding.UTF8);
			reader.ReadLine();
            //id|英雄|名称|星级|头像|普通攻击|技能|说明|
            //int|int|string|int|int|string|string|string|
			string line = reader.ReadLine();
			while (line != null)
			{
				// A blank line becomes a single empty field, and ToInt32 throws on it, so an empty
				// line anywhere in the data fails the whole load.
				string[] vecLine = line.Trim().Split('|');
				int index = 0;
				CSVBorn_hero item = new CSVBorn_hero();
                    item.id = System.Convert.ToInt32(vecLine[index++]);
                    item.heroid = System.Convert.ToInt32(vecLine[index++]);
                    // String columns are trimmed again per field and may be empty without error.
                    // Integer columns, unlike these, throw on empty text.
                    item.strname = vecLine[index++].Trim();
                    item.grade = System.Convert.ToInt32(vecLine[index++]);
                    item.bagicon = System.Convert.ToInt32(vecLine[index++]);
                    item.stratk = vecLine[index++].Trim();
                    item.strskill = vecLine[index++].Trim();
                    item.strinfo = vecLine[index++].Trim();
				CSVDataBase_Born_heros.Add(item.id, item);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVBorn_hero load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;		
		}
		return true;
	}
	
	
}
