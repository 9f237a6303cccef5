/*
 * Loads refresh cost rows of five integers into a static dictionary keyed by id. The Resources
 * overload fetches the TextAsset and defers to the byte overload, which reads the header and then
 * each row. Any conversion, index or duplicate-key exception ends the load with a logged error and
 * false.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class CSVShop_refresh_cost
{
	public int id;
	public int refresh_type;
	public int refresh_times;
	public int money1;
	public int money3;
	
	public static Dictionary<long, CSVShop_refresh_cost> CSVDataBase_Shop_refresh_costs = new Dictionary<long, CSVShop_refresh_cost>();
	/// <summary>
	/// Lookup takes the row id. refresh_type and refresh_times are plain fields, so finding the
	/// cost for a given type and count means scanning the dictionary's values.
	/// </summary>
	public static CSVShop_refresh_cost GetShop_refresh_cost(int id)
	{
		CSVShop_refresh_cost data;
    	if (CSVDataBase_Shop_refresh_costs.TryGetValue(id, out data))
		{
			return data;
		}
        return null;
    }


	public static bool LoadCSVShop_refresh_cost(string strFile)
	{
		TextAsset asset = (TextAsset)Resources.Load(strFile);
		if (asset == null)
		{
			Debug.LogError("LoadCSVShop_refresh_cost Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVShop_refresh_cost(System.Text.Encoding.UTF8.GetBytes(asset.text));
	}
	
	public static bool LoadCSVShop_refresh_cost(byte[] data)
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
				// The whole line is trimmed before splitting, which removes whitespace before id
				// and after money3; padding inside the row is accepted by Convert.ToInt32.
				string[] param = line.Trim().Split(new char[] { '|' });
	
				int i = 0;
				CSVShop_refresh_cost info = new CSVShop_refresh_cost();
				info.id = System.Convert.ToInt32(param[i++]);
				info.refresh_type = System.Convert.ToInt32(param[i++]);
				info.refresh_times = System.Convert.ToInt32(param[i++]);
				info.money1 = System.Convert.ToInt32(param[i++]);
				info.money3 = System.Convert.ToInt32(param[i++]);
	
				CSVDataBase_Shop_refresh_costs.Add(info.id, info);
	
				line = rdr.ReadLine();
			}
	
			rdr.Close();
			rdr.Dispose();
			return true;
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVShop_refresh_cost load failed");
			Debug.LogError(e.Message);
			rdr.Close();
			rdr.Dispose();
			return false;
		}
	}
}
