/*
 * Fills a static id-keyed dictionary from a '|'-separated text resource, with six integer cells
 * per row, and returns rows by id. The resource overload re-encodes the asset text as UTF-8 and
 * hands it to the byte overload, which skips one header line and then parses each following line.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVHero_recruit_soul
{
	public int id;
	public int itemid;
	public int amount;
	public int money1;
	public int money2;
	public int money3;


	public static Dictionary<long, CSVHero_recruit_soul> CSVDataBase_Hero_recruit_souls = new Dictionary<long, CSVHero_recruit_soul>();

	public static CSVHero_recruit_soul GetHero_recruit_soul(int id)
	{
		CSVHero_recruit_soul data;
		// The int id widens to the long key, and a missing row gives null.
		if(CSVDataBase_Hero_recruit_souls.TryGetValue(id, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVHero_recruit_soul(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVHero_recruit_soul Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVHero_recruit_soul(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Hero_recruit_soul类数据
	public static bool LoadCSVHero_recruit_soul(byte[] data)
	{
		MemoryStream stream = new MemoryStream(data);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			//id|物品|数量|金币|银币|军功|
			string line = reader.ReadLine();
			line = reader.ReadLine();
			while (line != null)
			{
				// Only the first six cells are read, so extra cells such as an empty one after a
				// trailing '|' are ignored. A row with fewer cells throws and ends the load.
				string[] values = line.Trim().Split('|');
				//define the column number
				int column = 0;
				CSVHero_recruit_soul _csvHero_recruit_soul = new CSVHero_recruit_soul();
				
				// Convert.ToInt32 accepts surrounding spaces but throws on an empty or non-numeric
				// cell, so a blank line in the data fails the whole load.
				_csvHero_recruit_soul.id = System.Convert.ToInt32(values[column++]);
				_csvHero_recruit_soul.itemid = System.Convert.ToInt32(values[column++]);
				_csvHero_recruit_soul.amount = System.Convert.ToInt32(values[column++]);
				_csvHero_recruit_soul.money1 = System.Convert.ToInt32(values[column++]);
				_csvHero_recruit_soul.money2 = System.Convert.ToInt32(values[column++]);
				_csvHero_recruit_soul.money3 = System.Convert.ToInt32(values[column++]);

				// A repeated id makes Add throw, and the method returns false while keeping the
				// rows read before it.
				CSVDataBase_Hero_recruit_souls.Add(_csvHero_recruit_soul.id, _csvHero_recruit_soul);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVHero_recruit_soul load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
