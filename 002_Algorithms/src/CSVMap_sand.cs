/*
 * Holds a small static table of id, type, dataid and name rows, read from a '|'-separated text
 * resource and looked up by id. The resource overload forwards the asset text as UTF-8 bytes, and
 * the byte overload skips the header and builds one row per following line.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVMap_sand
{
	public int id;
	public int type;
	public int dataid;
	public string strname;


	public static Dictionary<long, CSVMap_sand> CSVDataBase_Map_sands = new Dictionary<long, CSVMap_sand>();

	public static CSVMap_sand GetMap_sand(int id)
	{
		CSVMap_sand data;
		// The int id widens to the long key, and an unknown id gives null.
		if(CSVDataBase_Map_sands.TryGetValue(id, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVMap_sand(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVMap_sand Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVMap_sand(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Map_sand类数据
	public static bool LoadCSVMap_sand(byte[] data)
	{
		MemoryStream stream = new MemoryStream(data);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			//id|类型|目标|名称|
			string line = reader.ReadLine();
			line = reader.ReadLine();
			while (line != null)
			{
				string[] values = line.Trim().Split('|');
				//define the column number
				int column = 0;
				CSVMap_sand _csvMap_sand = new CSVMap_sand();
				
				_csvMap_sand.id = System.Convert.ToInt32(values[column++]);
				_csvMap_sand.type = System.Convert.ToInt32(values[column++]);
				_csvMap_sand.dataid = System.Convert.ToInt32(values[column++]);
				// The name is the fourth cell and is trimmed. It cannot contain '|', since that
				// would split it into extra cells.
				_csvMap_sand.strname = values[column++].Trim();

				// Add throws on a repeated id, including a second load. The catch returns false,
				// and rows added earlier remain.
				CSVDataBase_Map_sands.Add(_csvMap_sand.id, _csvMap_sand);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVMap_sand load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
