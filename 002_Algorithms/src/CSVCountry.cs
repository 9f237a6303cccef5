/*
 * Loads a two-column integer table into CSVCountry rows, each an id with its per value, held in a
 * static dictionary keyed by id. The resource overload feeds UTF-8 bytes to the byte overload,
 * which skips one header line. GetCountry returns null until a load has stored the id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class CSVCountry
{
	public int id;
	public int per;
	  
	/// <summary>
	/// 免冷却评分
	/// </summary>
	public CSVCountry()
	{
	}
   
	public static Dictionary<long, CSVCountry> CSVDataBase_Countrys = new Dictionary<long, CSVCountry>();
	
	public static CSVCountry GetCountry(int id)
	{       
		CSVCountry vo;
		if(CSVDataBase_Countrys.TryGetValue(id, out vo))
		{
			return vo;
		}
		return null;   
	}
	
	public static bool LoadCSVCountry(string strFile)
	{
		TextAsset text = (TextAsset)Resources.Load(strFile);
		if(text == null)
		{            
			Debug.LogError("LoadCSVCountry Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVCountry(Encoding.UTF8.GetBytes(text.text));
	}
   
	public static bool LoadCSVCountry(byte[] data)
	{    
		MemoryStream m = new MemoryStream(data); 
		StreamReader reader = null;
		try
		{       
			reader = new StreamReader(m, System.Text.Encoding.UTF8);
			reader.ReadLine();
            //id|战力值|
            //int|int|
			string line = reader.ReadLine();
			while (line != null)
			{
				string[] vecLine = line.Trim().Split('|');
				int index = 0;
				CSVCountry item = new CSVCountry();
                    item.id = System.Convert.ToInt32(vecLine[index++]);
                    // Only two fields are read, so a row like "4|250|" works and anything after
                    // the second field is ignored. A row with a single field throws
                    // IndexOutOfRangeException and the load fails.
                    item.per = System.Convert.ToInt32(vecLine[index++]);
				CSVDataBase_Countrys.Add(item.id, item);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVCountry load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;		
		}
		return true;
	}
	
	
}
