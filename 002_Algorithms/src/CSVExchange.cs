/*
 * Fills a static dictionary of exchange entries (id, category, item) from a pipe-separated text
 * resource, then answers lookups by id with the stored object or null. Resource loading and
 * parsing are split so raw bytes can also be parsed directly.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVExchange
{
	public int id;
	public int category;
	public int itemid;


	public static Dictionary<long, CSVExchange> CSVDataBase_Exchanges = new Dictionary<long, CSVExchange>();

	/// <summary>
	/// The int id widens to the dictionary's long key. An id that no load has added gives null
	/// rather than an exception.
	/// </summary>
	public static CSVExchange GetExchange(int id)
	{
		CSVExchange data;
		if(CSVDataBase_Exchanges.TryGetValue(id, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVExchange(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVExchange Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVExchange(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Exchange类数据
	public static bool LoadCSVExchange(byte[] data)
	{
		MemoryStream stream = new MemoryStream(data);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			string line = reader.ReadLine();
			line = reader.ReadLine();
			while (line != null)
			{
				string[] values = line.Trim().Split('|');
				//define the column number
				int column = 0;
				CSVExchange _csvExchange = new CSVExchange();
				
                _csvExchange.id = System.Convert.ToInt32(values[column++]);
				_csvExchange.category = System.Convert.ToInt32(values[column++]);
				_csvExchange.itemid = System.Convert.ToInt32(values[column++]);

				// Add throws on a repeated id. The catch below turns that into a logged error and
				// a false return.
				CSVDataBase_Exchanges.Add(_csvExchange.id, _csvExchange);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVExchange load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
