/*
 * Loads a six-column pairing table into a static dictionary keyed by id. After the header is
 * skipped, each line is split on '|', parsed as integers in declaration order and stored.
 * GetArena_pairing fetches a row by id or returns null.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using System.Text;


public class CSVArena_pairing
{
	 //编号
	public int id;
	 //轮次
	public int type;
	 //匹配下限
	public int pair_min;
	 //匹配上限
	public int pari_max;
	 //BOSS组ID
	public int boss_group;
	 //季度时间
	public int data_id;


	/// <summary>
	/// Only the loader writes here, and it never removes entries.
	/// </summary>
	static public Dictionary<long, CSVArena_pairing> CSVDataBase_Arena_pairings = new Dictionary<long, CSVArena_pairing>() ;
	
	static public CSVArena_pairing GetArena_pairing(int id)
	{
		CSVArena_pairing retcsv ;
		if (CSVDataBase_Arena_pairings.TryGetValue( id, out retcsv ))
			return retcsv ;
		
		return null ;
	}
	static public bool LoadCSVArena_pairing(string strFile)
	{
		TextAsset txASset = Resources.Load(strFile) as TextAsset ;
		if (txASset == null)
		{
			Debug.LogError( "LoadCSVArena_pairing Resources.Load(strFile) is null, strFile == " + strFile ) ;
			return false;
		}
		
		return LoadCSVArena_pairing(Encoding.UTF8.GetBytes(txASset.text)) ;
	}
	
	static public bool LoadCSVArena_pairing(byte[] data)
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
				// For example, "4|1|100|200|3|9" gives id 4, type 1, pair_min 100, pari_max 200,
				// boss_group 3 and data_id 9, stored under key 4.
				string[] strrqq = strtext.Trim().Split('|');
				int value_index = 0 ;
				
				CSVArena_pairing csv = new CSVArena_pairing();
				
				csv.id = Convert.ToInt32(strrqq[value_index++]);
				csv.type = Convert.ToInt32(strrqq[value_index++]);
				// The lower and upper bounds are stored as given, with no check that the lower is
				// at most the upper.
				csv.pair_min = Convert.ToInt32(strrqq[value_index++]);
				csv.pari_max = Convert.ToInt32(strrqq[value_index++]);
				csv.boss_group = Convert.ToInt32(strrqq[value_index++]);
				csv.data_id = Convert.ToInt32(strrqq[value_index++]);
				

				// A second row with the same id throws in Add and ends the load with false.
				CSVDataBase_Arena_pairings.Add(csv.id, csv);
				
				strtext = file.ReadLine();
			}
			
			file.Close() ;
			file.Dispose();
			
			return true ;
		}
		catch (System.Exception exc)
		{
			// Earlier rows are not removed, so the dictionary can hold part of the file.
			Debug.LogError("LoadCSVArena_pairing load failed");
			Debug.LogError(exc.Message);
			
			file.Close();
			file.Dispose();
			
			return false ;
		}
	}
}
