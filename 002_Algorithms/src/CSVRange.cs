/*
 * Loads a pipe-separated table of range rows, nine integers each, into a static dictionary keyed
 * by id and returns rows by id. Parsing runs as in the other table loaders: the asset text becomes
 * UTF-8 bytes, the header is skipped, and each row is split, converted in column order and added.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class CSVRange
{
	public int id;
	public int rangeid;
	public int type;
	public int x;
	public int y;
	public int width;
	public int height;
	public int radius;
	public int angle;
	
	public static Dictionary<long, CSVRange> CSVDataBase_Ranges = new Dictionary<long, CSVRange>();
	/// <summary>
	/// Looks up by id, not rangeid; rows that share a rangeid are stored separately as long as
	/// their ids differ.
	/// </summary>
	public static CSVRange GetRange(int id)
	{
		CSVRange data;
    	if (CSVDataBase_Ranges.TryGetValue(id, out data))
		{
			return data;
		}
        return null;
    }


	public static bool LoadCSVRange(string strFile)
	{
		TextAsset asset = (TextAsset)Resources.Load(strFile);
		if (asset == null)
		{
			Debug.LogError("LoadCSVRange Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVRange(System.Text.Encoding.UTF8.GetBytes(asset.text));
	}
	
	public static bool LoadCSVRange(byte[] data)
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
				CSVRange info = new CSVRange();
				info.id = System.Convert.ToInt32(param[i++]);
				info.rangeid = System.Convert.ToInt32(param[i++]);
				info.type = System.Convert.ToInt32(param[i++]);
				// Every column goes through Convert.ToInt32. An empty cell throws FormatException
				// and a value beyond int range throws OverflowException; either one ends the load
				// with false.
				info.x = System.Convert.ToInt32(param[i++]);
				info.y = System.Convert.ToInt32(param[i++]);
				info.width = System.Convert.ToInt32(param[i++]);
				info.height = System.Convert.ToInt32(param[i++]);
				info.radius = System.Convert.ToInt32(param[i++]);
				info.angle = System.Convert.ToInt32(param[i++]);
	
				CSVDataBase_Ranges.Add(info.id, info);
	
				line = rdr.ReadLine();
			}
	
			rdr.Close();
			rdr.Dispose();
			return true;
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVRange load failed");
			Debug.LogError(e.Message);
			rdr.Close();
			rdr.Dispose();
			return false;
		}
	}
}
