/*
 * Loads rows that pair an id and a shopid with a free-text fixed-time column into a static
 * dictionary keyed by id. The text column is only trimmed, never parsed, so its format is left to
 * whatever code reads strfixedtime.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class CSVShop_fixedtime
{
	public int id;
	public int shopid;
	public string strfixedtime;
	
	public static Dictionary<long, CSVShop_fixedtime> CSVDataBase_Shop_fixedtimes = new Dictionary<long, CSVShop_fixedtime>();
	public static CSVShop_fixedtime GetShop_fixedtime(int id)
	{
		CSVShop_fixedtime data;
    	if (CSVDataBase_Shop_fixedtimes.TryGetValue(id, out data))
		{
			return data;
		}
        return null;
    }


	public static bool LoadCSVShop_fixedtime(string strFile)
	{
		TextAsset asset = (TextAsset)Resources.Load(strFile);
		if (asset == null)
		{
			Debug.LogError("LoadCSVShop_fixedtime Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVShop_fixedtime(System.Text.Encoding.UTF8.GetBytes(asset.text));
	}
	
	public static bool LoadCSVShop_fixedtime(byte[] data)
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
				// Only three fields are read. strfixedtime may hold commas or other separators,
				// but a pipe would cut it at the first '|' and the rest would be ignored.
				string[] param = line.Trim().Split(new char[] { '|' });
	
				int i = 0;
				CSVShop_fixedtime info = new CSVShop_fixedtime();
				info.id = System.Convert.ToInt32(param[i++]);
				info.shopid = System.Convert.ToInt32(param[i++]);
				info.strfixedtime = param[i++].Trim();
	
				// A repeated id makes Add throw; the load logs and returns false, and earlier rows
				// are kept.
				CSVDataBase_Shop_fixedtimes.Add(info.id, info);
	
				line = rdr.ReadLine();
			}
	
			rdr.Close();
			rdr.Dispose();
			return true;
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVShop_fixedtime load failed");
			Debug.LogError(e.Message);
			rdr.Close();
			rdr.Dispose();
			return false;
		}
	}
}
