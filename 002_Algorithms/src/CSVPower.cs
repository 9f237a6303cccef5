/*
 * Loads a pipe-separated power table into a static dictionary and looks rows up by their power_id
 * column. Text from Resources is re-encoded to UTF-8 bytes and parsed row by row after a header
 * line. Each row has three integer columns followed by four trimmed string columns.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class CSVPower
{
	public int id;
	public int power_id;
	public int attrid;
	public string strpositive;
	public string strnegative;
	public string strguild;
	public string strvalue;
	
	public static Dictionary<long, CSVPower> CSVDataBase_Powers = new Dictionary<long, CSVPower>();
	/// <summary>
	/// The loader keys rows by power_id, not by id, so the argument here is matched against the
	/// power_id column.
	/// </summary>
	public static CSVPower GetPower(int id)
	{
		CSVPower data;
    	if (CSVDataBase_Powers.TryGetValue(id, out data))
		{
			return data;
		}
        return null;
    }


	public static bool LoadCSVPower(string strFile)
	{
		TextAsset asset = (TextAsset)Resources.Load(strFile);
		if (asset == null)
		{
			Debug.LogError("LoadCSVPower Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVPower(System.Text.Encoding.UTF8.GetBytes(asset.text));
	}
	
	public static bool LoadCSVPower(byte[] data)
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
				string[] param = line.Trim().Split(new char[] { '|' });
	
				int i = 0;
				CSVPower info = new CSVPower();
				info.id = System.Convert.ToInt32(param[i++]);
				info.power_id = System.Convert.ToInt32(param[i++]);
				info.attrid = System.Convert.ToInt32(param[i++]);
				// Numeric columns need no Trim because Convert.ToInt32 accepts surrounding
				// whitespace; string columns are trimmed so that padding around '|' is not stored.
				info.strpositive = param[i++].Trim();
				info.strnegative = param[i++].Trim();
				info.strguild = param[i++].Trim();
				info.strvalue = param[i++].Trim();
	
				// A repeated power_id makes Add throw and the load returns false, even when the id
				// columns differ.
				CSVDataBase_Powers.Add(info.power_id, info);
	
				line = rdr.ReadLine();
			}
	
			rdr.Close();
			rdr.Dispose();
			return true;
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVPower load failed");
			Debug.LogError(e.Message);
			rdr.Close();
			rdr.Dispose();
			return false;
		}
	}
}
