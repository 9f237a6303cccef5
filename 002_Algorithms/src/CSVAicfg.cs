/*
 * Loads a five-column timing table keyed by id into a static dictionary. The header line is
 * skipped, and each later line is split on '|' and parsed as integers. GetAicfg then looks rows up
 * by id, returning null for a missing one.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using System.Text;


public class CSVAicfg
{
	 //编号
	public int id;
	 //关卡打开秒数
	public int opensec;
	 //关卡受伤秒数
	public int hurtsec;
	 //关卡休息秒数
	public int restsec;
	 //回合计时秒数
	public int turnsec;


	/// <summary>
	/// Only added to by the loader, never cleared, so a second load of the same rows fails on
	/// duplicate ids.
	/// </summary>
	static public Dictionary<long, CSVAicfg> CSVDataBase_Aicfgs = new Dictionary<long, CSVAicfg>() ;
	
	static public CSVAicfg GetAicfg(int id)
	{
		CSVAicfg retcsv ;
		if (CSVDataBase_Aicfgs.TryGetValue( id, out retcsv ))
			return retcsv ;
		
		return null ;
	}
	static public bool LoadCSVAicfg(string strFile)
	{
		TextAsset txASset = Resources.Load(strFile) as TextAsset ;
		if (txASset == null)
		{
			Debug.LogError( "LoadCSVAicfg Resources.Load(strFile) is null, strFile == " + strFile ) ;
			return false;
		}
		
		return LoadCSVAicfg(Encoding.UTF8.GetBytes(txASset.text)) ;
	}
	
	static public bool LoadCSVAicfg(byte[] data)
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
				// For example, the line "3|10|5|2|30" yields id 3, opensec 10, hurtsec 5, restsec
				// 2 and turnsec 30, stored under key 3.
				string[] strrqq = strtext.Trim().Split('|');
				int value_index = 0 ;
				
				CSVAicfg csv = new CSVAicfg();
				
				// A non-numeric or empty field throws FormatException, and a row with fewer than
				// five fields throws IndexOutOfRangeException; either ends the load with false.
				csv.id = Convert.ToInt32(strrqq[value_index++]);
				csv.opensec = Convert.ToInt32(strrqq[value_index++]);
				csv.hurtsec = Convert.ToInt32(strrqq[value_index++]);
				csv.restsec = Convert.ToInt32(strrqq[value_index++]);
				csv.turnsec = Convert.ToInt32(strrqq[value_index++]);
				

				CSVDataBase_Aicfgs.Add(csv.id, csv);
				
				strtext = file.ReadLine();
			}
			
			file.Close() ;
			file.Dispose();
			
			return true ;
		}
		catch (System.Exception exc)
		{
			// Rows read before the bad line stay loaded.
			Debug.LogError("LoadCSVAicfg load failed");
			Debug.LogError(exc.Message);
			
			file.Close();
			file.Dispose();
			
			return false ;
		}
	}
}
