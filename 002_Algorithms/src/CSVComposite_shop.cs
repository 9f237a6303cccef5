/*
 * Loads a pipe-separated table of four integer columns into CSVComposite_shop rows kept in a
 * static dictionary keyed by id. The string overload fetches a Unity resource and hands its UTF-8
 * bytes to the byte overload. The byte overload skips a header line and parses each remaining
 * line. GetComposite_shop returns the stored row or null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class CSVComposite_shop
{
	public int id;
	public int shopid;
	public int itemid;
	public int type;
	  
	/// <summary>
	/// 合成表
	/// </summary>
	public CSVComposite_shop()
	{
	}
   
	/// <summary>
	/// The row id, not shopid or itemid, is the key, so GetComposite_shop cannot find rows by shop.
	/// Finding rows by shopid means scanning the values.
	/// </summary>
	public static Dictionary<long, CSVComposite_shop> CSVDataBase_Composite_shops = new Dictionary<long, CSVComposite_shop>();
	
	public static CSVComposite_shop GetComposite_shop(int id)
	{       
		CSVComposite_shop vo;
		if(CSVDataBase_Composite_shops.TryGetValue(id, out vo))
		{
			return vo;
		}
		return null;   
	}
	
	public static bool LoadCSVComposite_shop(string strFile)
	{
		TextAsset text = (TextAsset)Resources.Load(strFile);
		if(text == null)
		{            
			Debug.LogError("LoadCSVComposite_shop Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVComposite_shop(Encoding.UTF8.GetBytes(text.text));
	}
   
	public static bool LoadCSVComposite_shop(byte[] data)
	{    
		MemoryStream m = new MemoryStream(data); 
		StreamReader reader = null;
		try
		{       
			reader = new StreamReader(m, System.Text.Encoding.UTF8);
			reader.ReadLine();
            //id|地图Id|商品|类型|
            //int|int|int|int|
			string line = reader.ReadLine();
			while (line != null)
			{
				string[] vecLine = line.Trim().Split('|');
				int index = 0;
				CSVComposite_shop item = new CSVComposite_shop();
                    item.id = System.Convert.ToInt32(vecLine[index++]);
                    item.shopid = System.Convert.ToInt32(vecLine[index++]);
                    item.itemid = System.Convert.ToInt32(vecLine[index++]);
                    item.type = System.Convert.ToInt32(vecLine[index++]);
				// Example: rows "1|10|500|0|" and "2|10|501|0|" are stored under keys 1 and 2,
				// both with shopid 10. A second row with id 1 would throw and end the load with
				// false.
				CSVDataBase_Composite_shops.Add(item.id, item);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVComposite_shop load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;		
		}
		return true;
	}
	
	
}
