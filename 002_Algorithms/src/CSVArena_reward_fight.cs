/*
 * Loads a seven-column reward table into a static dictionary keyed by id. Each line after the
 * header is split on '|', its integers are parsed in declaration order, and the row is added.
 * GetArena_reward_fight returns the row for an id or null. Rows are not indexed by type, rank or
 * level range, so finding one by those needs a scan of the dictionary's values.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using System.Text;


public class CSVArena_reward_fight
{
	 //编号
	public int id;
	 //类型
	public int type;
	 //排名
	public int rank;
	 //下限
	public int lvMin;
	 //上限
	public int lvMax;
	 //荣耀值
	public int honor;
	 //今日竞技点
	public int point;


	/// <summary>
	/// Grows with each load, because the loader never clears it.
	/// </summary>
	static public Dictionary<long, CSVArena_reward_fight> CSVDataBase_Arena_reward_fights = new Dictionary<long, CSVArena_reward_fight>() ;
	
	static public CSVArena_reward_fight GetArena_reward_fight(int id)
	{
		CSVArena_reward_fight retcsv ;
		if (CSVDataBase_Arena_reward_fights.TryGetValue( id, out retcsv ))
			return retcsv ;
		
		return null ;
	}
	static public bool LoadCSVArena_reward_fight(string strFile)
	{
		TextAsset txASset = Resources.Load(strFile) as TextAsset ;
		if (txASset == null)
		{
			Debug.LogError( "LoadCSVArena_reward_fight Resources.Load(strFile) is null, strFile == " + strFile ) ;
			return false;
		}
		
		return LoadCSVArena_reward_fight(Encoding.UTF8.GetBytes(txASset.text)) ;
	}
	
	static public bool LoadCSVArena_reward_fight(byte[] data)
	{
		Stream fileStream = new MemoryStream(data);
		StreamReader file = null;
		
		try
		{
			file = new StreamReader(fileStream, Encoding.UTF8);

			file.ReadLine();
			string strtext = file.ReadLine();
			while (strtext != null)
			{
				// Trimming the line removes spaces at its ends only, but integer parsing also
				// tolerates spaces around each inner field. So "1 | 2|3|4|5|6|7" parses.
				string[] strrqq = strtext.Trim().Split('|');
				int value_index = 0 ;
				
				CSVArena_reward_fight csv = new CSVArena_reward_fight();
				
				csv.id = Convert.ToInt32(strrqq[value_index++]);
				csv.type = Convert.ToInt32(strrqq[value_index++]);
				csv.rank = Convert.ToInt32(strrqq[value_index++]);
				// lvMin and lvMax are stored without any check that they form an ordered range.
				csv.lvMin = Convert.ToInt32(strrqq[value_index++]);
				csv.lvMax = Convert.ToInt32(strrqq[value_index++]);
				csv.honor = Convert.ToInt32(strrqq[value_index++]);
				csv.point = Convert.ToInt32(strrqq[value_index++]);
				

				// A repeated id makes Add throw, which is reported as a failed load.
				CSVDataBase_Arena_reward_fights.Add(csv.id, csv);
				
				strtext = file.ReadLine();
			}
			
			file.Close() ;
			file.Dispose();
			
			return true ;
		}
		catch (System.Exception exc)
		{
			// Rows already added before the failure stay.
			Debug.LogError("LoadCSVArena_reward_fight load failed");
			Debug.LogError(exc.Message);
			
			file.Close();
			file.Dispose();
			
			return false ;
		}
	}
}
