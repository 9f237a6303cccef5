using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;

public class CSVCountry_war_subdue
{
	public int id;
	public int team1;
	public int team2;
	public int buff;
	public static Dictionary<long,CSVCountry_war_subdue> CSVDataBase_Country_war_subdues=new Dictionary<long, CSVCountry_war_subdue>();

	public static CSVCountry_war_subdue GetCountry_war_subdue(int id)
	{
		CSVCountry_war_subdue csv;
		if(CSVDataBase_Country_war_subdues.TryGetValue(id,out csv))
		{
			return csv;
		}
		else
		{
			return null;
		}
	}
	public static bool LoadCSVCountry_war_subdue(string strFile)
	{
#if UNITY_EDITOR
		IniReader.lineCount = 0;
#endif
		TextAsset asset=(TextAsset)Resources.Load(strFile);
		if (asset==null) {
			Debug.LogError("LoadCSVCountry_war_subdue Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		return LoadCSVCountry_war_subdue(Encoding.UTF8.GetBytes(asset.text));
	}
	public static bool LoadCSVCountry_war_subdue(byte[] data)
	{
		System.IO.MemoryStream memoryStream=new System.IO.MemoryStream(data);
		System.IO.StreamReader reader=null;
		try
		{			
			reader=new System.IO.StreamReader(memoryStream,Encoding.UTF8);
			reader.ReadLine();
			string line=reader.ReadLine();
			while(line!=null)
			{
				string[] curLine=line.Trim().Split('|');
				int idx=0;
				CSVCountry_war_subdue csv=new CSVCountry_war_subdue();
				csv.id=Convert.ToInt32(curLine[idx++]);
				csv.team1=Convert.ToInt32(curLine[idx++]);
				csv.team2=Convert.ToInt32(curLine[idx++]);
				csv.buff=Convert.ToInt32(curLine[idx++]);
				CSVDataBase_Country_war_subdues.Add(csv.id,csv);
				line=reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
#if UNITY_EDITOR
			Debug.Log("Load CSVCountry_war_subdue.csv lineCount: " + IniReader.lineCount);
#endif
			return true;
		}
		catch(Exception e)
		{
			Debug.LogError("LoadCSVCountry_war_subdue load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;
		}
	}
}
