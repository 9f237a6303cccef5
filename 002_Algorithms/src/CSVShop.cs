/*
 * Loads shop item rows of seventeen columns into a static dictionary keyed by id and provides
 * lookup by id. Rows are read after a header line, split on '|', converted by position and added
 * one at a time. A failure partway through returns false and leaves the earlier rows loaded.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class CSVShop
{
	public int id;
	public int shop_type;
	public int shopid;
	public int group;
	public int itemid;
	public int money_type;
	public int money_value;
	public int discount;
	public int rate;
	public int vieworder;
	public int country_level;
	public int level;
	public int total;
	public int personal;
	public string date_startday;
	public string date_endday;
	public int vip;
	
	public static Dictionary<long, CSVShop> CSVDataBase_Shops = new Dictionary<long, CSVShop>();
	/// <summary>
	/// Keyed by the id column, not shopid or itemid; a caller holding only a shopid must search the
	/// dictionary's values instead.
	/// </summary>
	public static CSVShop GetShop(int id)
	{
		CSVShop data;
    	if (CSVDataBase_Shops.TryGetValue(id, out data))
		{
			return data;
		}
        return null;
    }


	public static bool LoadCSVShop(string strFile)
	{
		TextAsset asset = (TextAsset)Resources.Load(strFile);
		if (asset == null)
		{
			Debug.LogError("LoadCSVShop Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVShop(System.Text.Encoding.UTF8.GetBytes(asset.text));
	}
	
	public static bool LoadCSVShop(byte[] data)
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
				// Column order must match the assignments below exactly. Every column is an
				// integer except the two date columns at positions 15 and 16, which are kept as
				// trimmed strings with no date parsing.
				string[] param = line.Trim().Split(new char[] { '|' });
	
				int i = 0;
				CSVShop info = new CSVShop();
				info.id = System.Convert.ToInt32(param[i++]);
				info.shop_type = System.Convert.ToInt32(param[i++]);
				info.shopid = System.Convert.ToInt32(param[i++]);
				info.group = System.Convert.ToInt32(param[i++]);
				info.itemid = System.Convert.ToInt32(param[i++]);
				info.money_type = System.Convert.ToInt32(param[i++]);
				info.money_value = System.Convert.ToInt32(param[i++]);
				info.discount = System.Convert.ToInt32(param[i++]);
				info.rate = System.Convert.ToInt32(param[i++]);
				info.vieworder = System.Convert.ToInt32(param[i++]);
				info.country_level = System.Convert.ToInt32(param[i++]);
				info.level = System.Convert.ToInt32(param[i++]);
				info.total = System.Convert.ToInt32(param[i++]);
				info.personal = System.Convert.ToInt32(param[i++]);
				info.date_startday = param[i++].Trim();
				info.date_endday = param[i++].Trim();
				// vip is the seventeenth and last field read; anything after it on the row is
				// ignored.
				info.vip = System.Convert.ToInt32(param[i++]);
	
				CSVDataBase_Shops.Add(info.id, info);
	
				line = rdr.ReadLine();
			}
	
			rdr.Close();
			rdr.Dispose();
			return true;
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVShop load failed");
			Debug.LogError(e.Message);
			rdr.Close();
			rdr.Dispose();
			return false;
		}
	}
}
