/*
 * Parses a '|'-separated text resource into a static dictionary of six-integer rows keyed by id.
 * Callers read rows straight from the dictionary using a long key. The string overload loads the
 * asset and forwards its UTF-8 bytes, and the byte overload drops the header line and converts
 * each later line by column position.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVHero_talents
{
	public int id;
	public int heroid;
	public int skillid;
	public int position;
	public int maxlevel;
	public int prepos;


	public static Dictionary<long, CSVHero_talents> CSVDataBase_Hero_talentss = new Dictionary<long, CSVHero_talents>();

	public static bool LoadCSVHero_talents(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVHero_talents Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVHero_talents(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Hero_talents类数据
	public static bool LoadCSVHero_talents(byte[] data)
	{
		MemoryStream stream = new MemoryStream(data);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			//id|英雄|技能|位置|最高等级|前置位置|
			string line = reader.ReadLine();
			line = reader.ReadLine();
			while (line != null)
			{
				// Cells are bound only by position, so a reordered column changes meaning
				// silently, and a short row throws and fails the load.
				string[] values = line.Trim().Split('|');
				//define the column number
				int column = 0;
				CSVHero_talents _csvHero_talents = new CSVHero_talents();
				
				// An empty or non-numeric cell makes Convert.ToInt32 throw, which the catch turns
				// into a false result.
				_csvHero_talents.id = System.Convert.ToInt32(values[column++]);
				_csvHero_talents.heroid = System.Convert.ToInt32(values[column++]);
				_csvHero_talents.skillid = System.Convert.ToInt32(values[column++]);
				_csvHero_talents.position = System.Convert.ToInt32(values[column++]);
				_csvHero_talents.maxlevel = System.Convert.ToInt32(values[column++]);
				_csvHero_talents.prepos = System.Convert.ToInt32(values[column++]);

				// Add throws on a duplicate id, including on a second load. The load then returns
				// false, but the rows already added remain.
				CSVDataBase_Hero_talentss.Add(_csvHero_talents.id, _csvHero_talents);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVHero_talents load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
