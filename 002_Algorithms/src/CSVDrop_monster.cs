/*
 * Loads monster drop rows from a pipe-separated Unity text resource into a static dictionary keyed
 * by id, and looks single rows up by that id. The string overload fetches the TextAsset and passes
 * its text, re-encoded as UTF-8 bytes, to the byte overload. The byte overload skips the header
 * line and turns every later line into one object. A lookup returns null for any id that no load
 * has added.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVDrop_monster
{
	public int id;
	public int rewardid;
	public int itemid;
	public int itemmount;
	public int droprate;
	public int vip;
	public int rating;


	/// <summary>
	/// Static and shared by all callers, and nothing in this class clears it. Loading the same
	/// table a second time therefore throws on the first repeated id, and that call returns false.
	/// </summary>
	public static Dictionary<long, CSVDrop_monster> CSVDataBase_Drop_monsters = new Dictionary<long, CSVDrop_monster>();

	public static CSVDrop_monster GetDrop_monster(int id)
	{
		CSVDrop_monster data;
		if(CSVDataBase_Drop_monsters.TryGetValue(id, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVDrop_monster(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVDrop_monster Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVDrop_monster(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Drop_monster类数据
	public static bool LoadCSVDrop_monster(byte[] data)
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
				// A row such as 7|2|1001|5|300|0|1 gives seven fields, read in column order.
				// Fields past the seventh are ignored. A short row or a blank row throws, which
				// ends the whole load.
				string[] values = line.Trim().Split('|');
				//define the column number
				int column = 0;
				CSVDrop_monster _csvDrop_monster = new CSVDrop_monster();
				
                _csvDrop_monster.id = System.Convert.ToInt32(values[column++]);
				_csvDrop_monster.rewardid = System.Convert.ToInt32(values[column++]);
				_csvDrop_monster.itemid = System.Convert.ToInt32(values[column++]);
				_csvDrop_monster.itemmount = System.Convert.ToInt32(values[column++]);
				_csvDrop_monster.droprate = System.Convert.ToInt32(values[column++]);
				_csvDrop_monster.vip = System.Convert.ToInt32(values[column++]);
				_csvDrop_monster.rating = System.Convert.ToInt32(values[column++]);

				CSVDataBase_Drop_monsters.Add(_csvDrop_monster.id, _csvDrop_monster);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVDrop_monster load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
