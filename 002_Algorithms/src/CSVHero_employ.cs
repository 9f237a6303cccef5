/*
 * Loads hero hiring rows (guild level, point, achievement, pay, vip, money) from a pipe-separated
 * resource into a static dictionary keyed by heroid. The text overload resolves the asset, and the
 * byte overload parses eight integer columns per line after the header.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVHero_employ
{
	public int id;
	public int heroid;
	public int guildlv;
	public int pointid;
	public int achievement;
	public int pay;
	public int vip;
	public int money;


	/// <summary>
	/// Keyed by heroid, so each hero has at most one employ row.
	/// </summary>
	public static Dictionary<long, CSVHero_employ> CSVDataBase_Hero_employs = new Dictionary<long, CSVHero_employ>();

	/// <summary>
	/// The argument is compared with heroid, because that is what the loader stores as the key.
	/// Passing a row's id column only works when the two are equal.
	/// </summary>
	public static CSVHero_employ GetHero_employ(int id)
	{
		CSVHero_employ data;
		if(CSVDataBase_Hero_employs.TryGetValue(id, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVHero_employ(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVHero_employ Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVHero_employ(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Hero_employ类数据
	public static bool LoadCSVHero_employ(byte[] data)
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
				CSVHero_employ _csvHero_employ = new CSVHero_employ();
				
                _csvHero_employ.id = System.Convert.ToInt32(values[column++]);
				_csvHero_employ.heroid = System.Convert.ToInt32(values[column++]);
				_csvHero_employ.guildlv = System.Convert.ToInt32(values[column++]);
				_csvHero_employ.pointid = System.Convert.ToInt32(values[column++]);
				_csvHero_employ.achievement = System.Convert.ToInt32(values[column++]);
				_csvHero_employ.pay = System.Convert.ToInt32(values[column++]);
				_csvHero_employ.vip = System.Convert.ToInt32(values[column++]);
				_csvHero_employ.money = System.Convert.ToInt32(values[column++]);

				// A second row for the same heroid throws here, so the whole load fails even if
				// the ids differ.
				CSVDataBase_Hero_employs.Add(_csvHero_employ.heroid, _csvHero_employ);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVHero_employ load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
