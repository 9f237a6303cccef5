/*
 * Loads hero godhood rows from a pipe-separated resource into a static dictionary. Each row is
 * keyed by CSVLoader.GetTwoKey of godid and level, and GetHero_godhood builds the same key from
 * its two arguments. Each line after the header gives twenty fields, including a name and six
 * power/value pairs. Parse errors and key collisions are caught, logged and reported as false.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVHero_godhood
{
	public int id;
	public int godid;
	public int level;
	public int unlocklv;
	public int elite;
	public string strname;
	public int icon;
	public int big_icon;
	public int power1;
	public int power_value1;
	public int power2;
	public int power_value2;
	public int power3;
	public int power_value3;
	public int power4;
	public int power_value4;
	public int power5;
	public int power_value5;
	public int power6;
	public int power_value6;


	/// <summary>
	/// The key comes from GetTwoKey(godid, level), so the id column is not used for lookup.
	/// </summary>
	public static Dictionary<long, CSVHero_godhood> CSVDataBase_Hero_godhoods = new Dictionary<long, CSVHero_godhood>();

	/// <summary>
	/// The first argument is the godid and the second is the level, in the same order the loader
	/// used to build the key.
	/// </summary>
	public static CSVHero_godhood GetHero_godhood(int id, int level)
	{
		long twokey=CSVLoader.GetTwoKey(id, level);
		CSVHero_godhood data;
		if(CSVDataBase_Hero_godhoods.TryGetValue(twokey, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVHero_godhood(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVHero_godhood Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVHero_godhood(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Hero_godhood类数据
	public static bool LoadCSVHero_godhood(byte[] data)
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
				// A line must have at least twenty fields. If it has fewer, indexing past the end
				// throws and the load fails.
				string[] values = line.Trim().Split('|');
				//define the column number
				int column = 0;
				CSVHero_godhood _csvHero_godhood = new CSVHero_godhood();
				
                _csvHero_godhood.id = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.godid = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.level = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.unlocklv = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.elite = System.Convert.ToInt32(values[column++]);
				// The name is the sixth column and the only text column. It is trimmed and stored
				// as given.
				_csvHero_godhood.strname = values[column++].Trim();
				_csvHero_godhood.icon = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.big_icon = System.Convert.ToInt32(values[column++]);
				// The six powers are read in pairs: each powerN column comes right before its
				// power_valueN column.
				_csvHero_godhood.power1 = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.power_value1 = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.power2 = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.power_value2 = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.power3 = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.power_value3 = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.power4 = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.power_value4 = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.power5 = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.power_value5 = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.power6 = System.Convert.ToInt32(values[column++]);
				_csvHero_godhood.power_value6 = System.Convert.ToInt32(values[column++]);

				// Rows whose godid and level give a key that is already stored make Add throw.
				CSVDataBase_Hero_godhoods.Add(CSVLoader.GetTwoKey(_csvHero_godhood.godid, _csvHero_godhood.level), _csvHero_godhood);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			// Rows stored before the error remain, so callers should treat a false result as a
			// possibly partial table.
			Debug.LogError("LoadCSVHero_godhood load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
