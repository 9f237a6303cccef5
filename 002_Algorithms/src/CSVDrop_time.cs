/*
 * Reads timed drop rows (item, time, count and interval columns) from a pipe-separated text
 * resource into a static id-keyed dictionary, and returns rows by id. The text overload resolves
 * the resource and hands UTF-8 bytes to the byte overload, which does the parsing.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVDrop_time
{
	public int id;
	public int itemid;
	public int time;
	public int num;
	public int interval;


	public static Dictionary<long, CSVDrop_time> CSVDataBase_Drop_times = new Dictionary<long, CSVDrop_time>();

	public static CSVDrop_time GetDrop_time(int id)
	{
		CSVDrop_time data;
		if(CSVDataBase_Drop_times.TryGetValue(id, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVDrop_time(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVDrop_time Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		// The asset's already decoded text is encoded back to UTF-8 bytes, so both overloads go
		// through the same parser.
		return LoadCSVDrop_time(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Drop_time类数据
	public static bool LoadCSVDrop_time(byte[] data)
	{
		MemoryStream stream = new MemoryStream(data);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			// The first line read is the column header and is dropped, so data begins on the
			// second line.
			string line = reader.ReadLine();
			line = reader.ReadLine();
			while (line != null)
			{
				string[] values = line.Trim().Split('|');
				//define the column number
				int column = 0;
				CSVDrop_time _csvDrop_time = new CSVDrop_time();
				
                _csvDrop_time.id = System.Convert.ToInt32(values[column++]);
				_csvDrop_time.itemid = System.Convert.ToInt32(values[column++]);
				_csvDrop_time.time = System.Convert.ToInt32(values[column++]);
				_csvDrop_time.num = System.Convert.ToInt32(values[column++]);
				_csvDrop_time.interval = System.Convert.ToInt32(values[column++]);

				CSVDataBase_Drop_times.Add(_csvDrop_time.id, _csvDrop_time);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			// Rows parsed before the failing line stay in the dictionary, so a false result can
			// leave the table partly filled.
			Debug.LogError("LoadCSVDrop_time load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
