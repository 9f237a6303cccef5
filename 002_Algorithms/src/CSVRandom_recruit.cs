/*
 * Reads a pipe-separated recruit table into a static dictionary keyed by id; each row has one
 * string column and nine integer columns. The Resources overload only locates the asset and
 * delegates to the byte overload. The byte overload does all the parsing, and it logs any
 * exception and turns it into a false return.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class CSVRandom_recruit
{
	public int id;
	public string strinfo;
	public int district;
	public int searchcount;
	public int moneytype;
	public int moneyvalue;
	public int dropid;
	public int vip;
	public int additem;
	public int addamount;
	
	public static Dictionary<long, CSVRandom_recruit> CSVDataBase_Random_recruits = new Dictionary<long, CSVRandom_recruit>();
	public static CSVRandom_recruit GetRandom_recruit(int id)
	{
		CSVRandom_recruit data;
    	if (CSVDataBase_Random_recruits.TryGetValue(id, out data))
		{
			return data;
		}
        return null;
    }


	public static bool LoadCSVRandom_recruit(string strFile)
	{
		TextAsset asset = (TextAsset)Resources.Load(strFile);
		if (asset == null)
		{
			Debug.LogError("LoadCSVRandom_recruit Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVRandom_recruit(System.Text.Encoding.UTF8.GetBytes(asset.text));
	}
	
	public static bool LoadCSVRandom_recruit(byte[] data)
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
				// Ten fields are read by position, with strinfo second. A row missing a field, a
				// blank line, or a non-numeric cell throws and stops the load, but rows already
				// added remain.
				string[] param = line.Trim().Split(new char[] { '|' });
	
				int i = 0;
				CSVRandom_recruit info = new CSVRandom_recruit();
				info.id = System.Convert.ToInt32(param[i++]);
				// The rows are split on '|', so this text column cannot hold a pipe; a pipe inside
				// it would shift every later column one place to the right.
				info.strinfo = param[i++].Trim();
				info.district = System.Convert.ToInt32(param[i++]);
				info.searchcount = System.Convert.ToInt32(param[i++]);
				info.moneytype = System.Convert.ToInt32(param[i++]);
				info.moneyvalue = System.Convert.ToInt32(param[i++]);
				info.dropid = System.Convert.ToInt32(param[i++]);
				info.vip = System.Convert.ToInt32(param[i++]);
				info.additem = System.Convert.ToInt32(param[i++]);
				info.addamount = System.Convert.ToInt32(param[i++]);
	
				// Keyed by id; GetRandom_recruit returns null for an id that is absent.
				CSVDataBase_Random_recruits.Add(info.id, info);
	
				line = rdr.ReadLine();
			}
	
			rdr.Close();
			rdr.Dispose();
			return true;
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVRandom_recruit load failed");
			Debug.LogError(e.Message);
			rdr.Close();
			rdr.Dispose();
			return false;
		}
	}
}
