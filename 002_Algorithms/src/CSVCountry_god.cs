/*
 * Turns a pipe-separated table into CSVCountry_god rows: five integers, one name string, then six
 * effect-and-value integer pairs. Rows go into a static dictionary keyed by id. The resource
 * overload converts a Unity text asset to UTF-8 bytes for the byte overload, which skips one
 * header line and parses eighteen fields per row. GetCountry_god answers lookups from that
 * dictionary and returns null for absent ids.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class CSVCountry_god
{
	public int id;
	public int godid;
	public int level;
	public int money2;
	public int money3;
	public string strname;
	public int power1;
	public int power_value1;
	public int power2;
	public int power_value2;
	public int power3;
	public int power_value3;
	public int power4;
	public int power_value4;
	public int power5;
	public int power_value5;
	public int power6;
	public int power_value6;
	  
	/// <summary>
	/// 国家神明
	/// </summary>
	public CSVCountry_god()
	{
	}
   
	/// <summary>
	/// Never cleared here, so a second load of rows with the same ids fails on the first repeat.
	/// The int id is widened to the long key.
	/// </summary>
	public static Dictionary<long, CSVCountry_god> CSVDataBase_Country_gods = new Dictionary<long, CSVCountry_god>();
	
	public static CSVCountry_god GetCountry_god(int id)
	{       
		CSVCountry_god vo;
		if(CSVDataBase_Country_gods.TryGetValue(id, out vo))
		{
			return vo;
		}
		return null;   
	}
	
	public static bool LoadCSVCountry_god(string strFile)
	{
		TextAsset text = (TextAsset)Resources.Load(strFile);
		if(text == null)
		{            
			Debug.LogError("LoadCSVCountry_god Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVCountry_god(Encoding.UTF8.GetBytes(text.text));
	}
   
	public static bool LoadCSVCountry_god(byte[] data)
	{    
		MemoryStream m = new MemoryStream(data); 
		StreamReader reader = null;
		try
		{       
			reader = new StreamReader(m, System.Text.Encoding.UTF8);
			reader.ReadLine();
            //id|神明ID|等级|升级需求金钱|升级需求军魂|名称|效果|效果数值|效果|效果数值|效果|效果数值|效果|效果数值|效果|效果数值|效果|效果数值|
            //int|int|int|int|int|string|int|int|int|int|int|int|int|int|int|int|int|int|
			string line = reader.ReadLine();
			while (line != null)
			{
				string[] vecLine = line.Trim().Split('|');
				int index = 0;
				CSVCountry_god item = new CSVCountry_god();
                    item.id = System.Convert.ToInt32(vecLine[index++]);
                    item.godid = System.Convert.ToInt32(vecLine[index++]);
                    item.level = System.Convert.ToInt32(vecLine[index++]);
                    item.money2 = System.Convert.ToInt32(vecLine[index++]);
                    item.money3 = System.Convert.ToInt32(vecLine[index++]);
                    // The name sits at index 5 and is the only string column. It is trimmed and
                    // may be empty, while every other field must parse as an integer.
                    item.strname = vecLine[index++].Trim();
                    // Six effect pairs follow at indexes 6 to 17, each an effect column then its
                    // value, so a row needs at least eighteen fields. With seventeen, reading
                    // power_value6 throws and the load returns false.
                    item.power1 = System.Convert.ToInt32(vecLine[index++]);
                    item.power_value1 = System.Convert.ToInt32(vecLine[index++]);
                    item.power2 = System.Convert.ToInt32(vecLine[index++]);
                    item.power_value2 = System.Convert.ToInt32(vecLine[index++]);
                    item.power3 = System.Convert.ToInt32(vecLine[index++]);
                    item.power_value3 = System.Convert.ToInt32(vecLine[index++]);
                    item.power4 = System.Convert.ToInt32(vecLine[index++]);
                    item.power_value4 = System.Convert.ToInt32(vecLine[index++]);
                    item.power5 = System.Convert.ToInt32(vecLine[index++]);
                    item.power_value5 = System.Convert.ToInt32(vecLine[index++]);
                    item.power6 = System.Convert.ToInt32(vecLine[index++]);
                    item.power_value6 = System.Convert.ToInt32(vecLine[index++]);
				CSVDataBase_Country_gods.Add(item.id, item);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception e)
		{
			// Logs and returns false instead of rethrowing. Rows before the failing line remain
			// loaded.
			Debug.LogError("LoadCSVCountry_god load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;		
		}
		return true;
	}
	
	
}
