/*
 * Loads settings rows (id, key string, integer value, description) into a static dictionary keyed
 * by id. The string overload loads a TextAsset from Resources, and the byte overload parses it
 * after skipping the header.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class CSVSetting
{
	public int id;
	public string strkey;
	public int intValue;
	public string strInfo;
	
	public static Dictionary<long, CSVSetting> CSVDataBase_Settings = new Dictionary<long, CSVSetting>();
	/// <summary>
	/// Lookup is by the numeric id only; strkey is stored, but this class offers no lookup by it.
	/// </summary>
	public static CSVSetting GetSetting(int id)
	{
		CSVSetting data;
    	if (CSVDataBase_Settings.TryGetValue(id, out data))
		{
			return data;
		}
        return null;
    }


	public static bool LoadCSVSetting(string strFile)
	{
		TextAsset asset = (TextAsset)Resources.Load(strFile);
		if (asset == null)
		{
			Debug.LogError("LoadCSVSetting Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVSetting(System.Text.Encoding.UTF8.GetBytes(asset.text));
	}
	
	public static bool LoadCSVSetting(byte[] data)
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
				CSVSetting info = new CSVSetting();
				info.id = System.Convert.ToInt32(param[i++]);
				info.strkey = param[i++].Trim();
				info.intValue = System.Convert.ToInt32(param[i++]);
				// strInfo is the fourth field and is trimmed; a row that ends after intValue
				// throws IndexOutOfRangeException and the load returns false.
				info.strInfo = param[i++].Trim();
	
				CSVDataBase_Settings.Add(info.id, info);
	
				line = rdr.ReadLine();
			}
	
			rdr.Close();
			rdr.Dispose();
			return true;
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVSetting load failed");
			Debug.LogError(e.Message);
			rdr.Close();
			rdr.Dispose();
			return false;
		}
	}
}
