/*
 * Builds CSVComposite_need rows from a pipe-separated table of six integer columns and stores them
 * in a static dictionary keyed by id. A resource path is loaded as text, converted to UTF-8 bytes
 * and parsed line by line after one header line. GetComposite_need serves lookups from the same
 * dictionary and returns null for ids it never received.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class CSVComposite_need
{
	public int id;
	public int itemid;
	public int com_type;
	public int material;
	public int count;
	public int type;
	  
	/// <summary>
	/// 合成物品说明
	/// </summary>
	public CSVComposite_need()
	{
	}
   
	/// <summary>
	/// Filled only by LoadCSVComposite_need and never cleared here. Each row is keyed by its own
	/// id, so several rows may share an itemid.
	/// </summary>
	public static Dictionary<long, CSVComposite_need> CSVDataBase_Composite_needs = new Dictionary<long, CSVComposite_need>();
	
	public static CSVComposite_need GetComposite_need(int id)
	{       
		CSVComposite_need vo;
		if(CSVDataBase_Composite_needs.TryGetValue(id, out vo))
		{
			return vo;
		}
		return null;   
	}
	
	public static bool LoadCSVComposite_need(string strFile)
	{
		TextAsset text = (TextAsset)Resources.Load(strFile);
		if(text == null)
		{            
			Debug.LogError("LoadCSVComposite_need Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVComposite_need(Encoding.UTF8.GetBytes(text.text));
	}
   
	public static bool LoadCSVComposite_need(byte[] data)
	{    
		MemoryStream m = new MemoryStream(data); 
		StreamReader reader = null;
		try
		{       
			reader = new StreamReader(m, System.Text.Encoding.UTF8);
			reader.ReadLine();
            //id|物品ID|配方类型|材料|材料数量|材料类型|
            //int|int|int|int|int|int|
			string line = reader.ReadLine();
			while (line != null)
			{
				// Trim removes only whitespace at the ends of the line. Spaces inside a field are
				// left for ToInt32, which accepts leading and trailing whitespace but not an empty
				// field.
				string[] vecLine = line.Trim().Split('|');
				int index = 0;
				CSVComposite_need item = new CSVComposite_need();
                    item.id = System.Convert.ToInt32(vecLine[index++]);
                    item.itemid = System.Convert.ToInt32(vecLine[index++]);
                    item.com_type = System.Convert.ToInt32(vecLine[index++]);
                    item.material = System.Convert.ToInt32(vecLine[index++]);
                    item.count = System.Convert.ToInt32(vecLine[index++]);
                    item.type = System.Convert.ToInt32(vecLine[index++]);
				CSVDataBase_Composite_needs.Add(item.id, item);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVComposite_need load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;		
		}
		return true;
	}
	
	
}
