/*
 * Loads hero stat rows of forty-seven columns from a pipe-separated resource into a static
 * dictionary. Each row is keyed by a combined key built from heroid and grade through
 * CSVLoader.GetTwoKey. GetHero builds that same key from its two arguments, so one hero can have
 * one row per grade. The string overload fetches the TextAsset and passes UTF-8 bytes on. The byte
 * overload skips the header and maps columns to fields by position. Any parse error or key
 * collision ends the load with false.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVHero
{
	public int id;
	public int heroid;
	public int soul;
	public int soul_amount;
	public string strname;
	public string strinfo;
	public int icon;
	public int model;
	public int grade;
	public int job;
	public int speed;
	public int d100_nstr;
	public int d100_agi;
	public int d100_ilt;
	public int d100_hpvalue;
	public int d100_mpvalue;
	public int d100_atk;
	public int d100_def;
	public int crit;
	public int toughness;
	public int ankylosing;
	public int ankylosinggrow;
	public int avoidvalue;
	public int invvalue;
	public int dmgtype;
	public int dmgvalue;
	public int d100_nstrgrow;
	public int d100_agigrow;
	public int d100_iltgrow;
	public int d100_hpgrow;
	public int d100_mpgrow;
	public int d100_atkgrow;
	public int d100_defgrow;
	public int relation;
	public int downtime;
	public int frozen_def;
	public int burning_def;
	public int poison_def;
	public int paralysis_def;
	public int frozen_defgrow;
	public int burning_defgrow;
	public int poison_defgrow;
	public int paralysis_defgrow;
	public int ai_name;
	public int radius;
	public int fly_distance;
	public int fly_speed;


	/// <summary>
	/// The long key holds the result of GetTwoKey, not the id column. Callers must look rows up
	/// through GetHero rather than by a row's id.
	/// </summary>
	public static Dictionary<long, CSVHero> CSVDataBase_Heros = new Dictionary<long, CSVHero>();

	/// <summary>
	/// The arguments must be given in the same order the loader used: heroid first, then grade.
	/// Swapping them builds a different key and returns null.
	/// </summary>
	public static CSVHero GetHero(int id, int level)
	{
		long twokey=CSVLoader.GetTwoKey(id, level);
		CSVHero data;
		if(CSVDataBase_Heros.TryGetValue(twokey, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVHero(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVHero Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVHero(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Hero类数据
	public static bool LoadCSVHero(byte[] data)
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
				// Fields are separated only by '|'. A name or info text containing '|' would shift
				// every later column and usually fail the integer parse.
				string[] values = line.Trim().Split('|');
				//define the column number
				int column = 0;
				CSVHero _csvHero = new CSVHero();
				
                _csvHero.id = System.Convert.ToInt32(values[column++]);
				_csvHero.heroid = System.Convert.ToInt32(values[column++]);
				_csvHero.soul = System.Convert.ToInt32(values[column++]);
				_csvHero.soul_amount = System.Convert.ToInt32(values[column++]);
				// The name and info columns are the only text fields. They sit fifth and sixth and
				// are trimmed. The other forty-five columns must be integers.
				_csvHero.strname = values[column++].Trim();
				_csvHero.strinfo = values[column++].Trim();
				_csvHero.icon = System.Convert.ToInt32(values[column++]);
				_csvHero.model = System.Convert.ToInt32(values[column++]);
				_csvHero.grade = System.Convert.ToInt32(values[column++]);
				_csvHero.job = System.Convert.ToInt32(values[column++]);
				_csvHero.speed = System.Convert.ToInt32(values[column++]);
				_csvHero.d100_nstr = System.Convert.ToInt32(values[column++]);
				_csvHero.d100_agi = System.Convert.ToInt32(values[column++]);
				_csvHero.d100_ilt = System.Convert.ToInt32(values[column++]);
				_csvHero.d100_hpvalue = System.Convert.ToInt32(values[column++]);
				_csvHero.d100_mpvalue = System.Convert.ToInt32(values[column++]);
				_csvHero.d100_atk = System.Convert.ToInt32(values[column++]);
				_csvHero.d100_def = System.Convert.ToInt32(values[column++]);
				_csvHero.crit = System.Convert.ToInt32(values[column++]);
				_csvHero.toughness = System.Convert.ToInt32(values[column++]);
				_csvHero.ankylosing = System.Convert.ToInt32(values[column++]);
				_csvHero.ankylosinggrow = System.Convert.ToInt32(values[column++]);
				_csvHero.avoidvalue = System.Convert.ToInt32(values[column++]);
				_csvHero.invvalue = System.Convert.ToInt32(values[column++]);
				_csvHero.dmgtype = System.Convert.ToInt32(values[column++]);
				_csvHero.dmgvalue = System.Convert.ToInt32(values[column++]);
				_csvHero.d100_nstrgrow = System.Convert.ToInt32(values[column++]);
				_csvHero.d100_agigrow = System.Convert.ToInt32(values[column++]);
				_csvHero.d100_iltgrow = System.Convert.ToInt32(values[column++]);
				_csvHero.d100_hpgrow = System.Convert.ToInt32(values[column++]);
				_csvHero.d100_mpgrow = System.Convert.ToInt32(values[column++]);
				_csvHero.d100_atkgrow = System.Convert.ToInt32(values[column++]);
				_csvHero.d100_defgrow = System.Convert.ToInt32(values[column++]);
				_csvHero.relation = System.Convert.ToInt32(values[column++]);
				_csvHero.downtime = System.Convert.ToInt32(values[column++]);
				_csvHero.frozen_def = System.Convert.ToInt32(values[column++]);
				_csvHero.burning_def = System.Convert.ToInt32(values[column++]);
				_csvHero.poison_def = System.Convert.ToInt32(values[column++]);
				_csvHero.paralysis_def = System.Convert.ToInt32(values[column++]);
				_csvHero.frozen_defgrow = System.Convert.ToInt32(values[column++]);
				_csvHero.burning_defgrow = System.Convert.ToInt32(values[column++]);
				_csvHero.poison_defgrow = System.Convert.ToInt32(values[column++]);
				_csvHero.paralysis_defgrow = System.Convert.ToInt32(values[column++]);
				_csvHero.ai_name = System.Convert.ToInt32(values[column++]);
				_csvHero.radius = System.Convert.ToInt32(values[column++]);
				_csvHero.fly_distance = System.Convert.ToInt32(values[column++]);
				_csvHero.fly_speed = System.Convert.ToInt32(values[column++]);

				// The key is built from heroid and grade, not from id. Two rows that give the same
				// GetTwoKey result make Add throw, and the rest of the file is not loaded.
				CSVDataBase_Heros.Add(CSVLoader.GetTwoKey(_csvHero.heroid, _csvHero.grade), _csvHero);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			// Only the exception message is logged, not the line that caused it. Rows added before
			// it stay in the dictionary.
			Debug.LogError("LoadCSVHero load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
