/*
 * Loads a schedule table keyed by id. Each line after the header fills one CSVArena_date, and
 * GetArena_date fetches it or returns null. Three of its five columns are kept as trimmed text,
 * and only id and bossid are parsed as integers.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using System.Text;


public class CSVArena_date
{
	 //编号
	public int id;
	 //日期id
	public string date_id;
	 //BOSS组ID
	public int bossid;
	 //本期开启日期
	public string date_startday;
	 //本季下线日期
	public string date_endday;


	/// <summary>
	/// Appended to on each load and not cleared here, so a repeated id from a second load fails it.
	/// </summary>
	static public Dictionary<long, CSVArena_date> CSVDataBase_Arena_dates = new Dictionary<long, CSVArena_date>() ;
	
	static public CSVArena_date GetArena_date(int id)
	{
		CSVArena_date retcsv ;
		if (CSVDataBase_Arena_dates.TryGetValue( id, out retcsv ))
			return retcsv ;
		
		return null ;
	}
	static public bool LoadCSVArena_date(string strFile)
	{
		TextAsset txASset = Resources.Load(strFile) as TextAsset ;
		if (txASset == null)
		{
			Debug.LogError( "LoadCSVArena_date Resources.Load(strFile) is null, strFile == " + strFile ) ;
			return false;
		}
		
		return LoadCSVArena_date(Encoding.UTF8.GetBytes(txASset.text)) ;
	}
	
	static public bool LoadCSVArena_date(byte[] data)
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
				// A '|' inside one of the text columns shifts the following columns. For example,
				// a date_id of "a|b" would push "b" into the bossid slot, where Convert.ToInt32
				// throws.
				string[] strrqq = strtext.Trim().Split('|');
				int value_index = 0 ;
				
				CSVArena_date csv = new CSVArena_date();
				
				csv.id = Convert.ToInt32(strrqq[value_index++]);
				// date_id is text even though the id column is numeric, and the two day columns
				// are not checked as dates, so any string loads.
				csv.date_id = strrqq[value_index++].Trim();
				csv.bossid = Convert.ToInt32(strrqq[value_index++]);
				csv.date_startday = strrqq[value_index++].Trim();
				csv.date_endday = strrqq[value_index++].Trim();
				

				// Keyed by the numeric id column, not by date_id.
				CSVDataBase_Arena_dates.Add(csv.id, csv);
				
				strtext = file.ReadLine();
			}
			
			file.Close() ;
			file.Dispose();
			
			return true ;
		}
		catch (System.Exception exc)
		{
			// Rows before the bad line remain stored.
			Debug.LogError("LoadCSVArena_date load failed");
			Debug.LogError(exc.Message);
			
			file.Close();
			file.Dispose();
			
			return false ;
		}
	}
}
