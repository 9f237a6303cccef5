/*
 * Loads hero level rows (level, exp, skill point) from a pipe-separated resource into a static
 * dictionary keyed by level. Lookups take a level and return the row or null.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVHero_exp
{
	public int id;
	public int level;
	public int exp;
	public int skillpoint;


	public static Dictionary<long, CSVHero_exp> CSVDataBase_Hero_exps = new Dictionary<long, CSVHero_exp>();

	/// <summary>
	/// The key is the level column, so the argument is a level. For example, GetHero_exp(10)
	/// returns the row whose level is 10, whatever its id is.
	/// </summary>
	public static CSVHero_exp GetHero_exp(int id)
	{
		CSVHero_exp data;
		if(CSVDataBase_Hero_exps.TryGetValue(id, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVHero_exp(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVHero_exp Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVHero_exp(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Hero_exp类数据
	public static bool LoadCSVHero_exp(byte[] data)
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
				CSVHero_exp _csvHero_exp = new CSVHero_exp();
				
                _csvHero_exp.id = System.Convert.ToInt32(values[column++]);
				_csvHero_exp.level = System.Convert.ToInt32(values[column++]);
				_csvHero_exp.exp = System.Convert.ToInt32(values[column++]);
				_csvHero_exp.skillpoint = System.Convert.ToInt32(values[column++]);

				// A level that appears twice makes Add throw, which ends the load with false.
				CSVDataBase_Hero_exps.Add(_csvHero_exp.level, _csvHero_exp);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVHero_exp load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
