/*
 * Loads shop favor rows of five integers into a static dictionary keyed by id.
 * LoadCSVShop_favor(string) finds a Resources TextAsset and passes its UTF-8 bytes to
 * LoadCSVShop_favor(byte[]). That overload skips the header, converts each row's fields in order,
 * and logs and returns false if any row fails.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class CSVShop_favor
{
	public int id;
	public int shopid;
	public int money_type;
	public int money_value;
	public int dropid;
	
	public static Dictionary<long, CSVShop_favor> CSVDataBase_Shop_favors = new Dictionary<long, CSVShop_favor>();
	/// <summary>
	/// Returns null when the id is absent, which is also what happens before any load has run.
	/// </summary>
	public static CSVShop_favor GetShop_favor(int id)
	{
		CSVShop_favor data;
    	if (CSVDataBase_Shop_favors.TryGetValue(id, out data))
		{
			return data;
		}
        return null;
    }


	public static bool LoadCSVShop_favor(string strFile)
	{
		TextAsset asset = (TextAsset)Resources.Load(strFile);
		if (asset == null)
		{
			Debug.LogError("LoadCSVShop_favor Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVShop_favor(System.Text.Encoding.UTF8.GetBytes(asset.text));
	}
	
	public static bool LoadCSVShop_favor(byte[] data)
	{
		MemoryStream stream = new MemoryStream(data);
		StreamReader rdr = null;
		
		try
		{
			rdr = new StreamReader(stream, System.Text.Encoding.UTF8);
			string line;
	
			// CSV文件放到UTF8无BOM编码
	
			line = rdr.ReadLine(); // this is the header line
			line = rdr.ReadLine();
	
			while (line != null)
			{
				// Example: "7|2|1|500|9001" gives id 7, shopid 2, money_type 1, money_value 500,
				// dropid 9001.
				string[] param = line.Trim().Split(new char[] { '|' });
	
				int i = 0;
				CSVShop_favor info = new CSVShop_favor();
				info.id = System.Convert.ToInt32(param[i++]);
				info.shopid = System.Convert.ToInt32(param[i++]);
				info.money_type = System.Convert.ToInt32(param[i++]);
				info.money_value = System.Convert.ToInt32(param[i++]);
				info.dropid = System.Convert.ToInt32(param[i++]);
	
				CSVDataBase_Shop_favors.Add(info.id, info);
	
				line = rdr.ReadLine();
			}
	
			rdr.Close();
			rdr.Dispose();
			return true;
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVShop_favor load failed");
			Debug.LogError(e.Message);
			rdr.Close();
			rdr.Dispose();
			return false;
		}
	}
}
