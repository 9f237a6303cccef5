using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;

public class CSVCountry_war_teamtype
{
	public int id;
	public int job1;
	public int job2;
	public int job3;
	public int teamtype_id;
	public static Dictionary<long,CSVCountry_war_teamtype> CSVDataBase_Country_war_teamtypes=new Dictionary<long, CSVCountry_war_teamtype>();

	public static CSVCountry_war_teamtype GetCountry_war_teamtype(int id)
	{
		CSVCountry_war_teamtype csv;
		if(CSVDataBase_Country_war_teamtypes.TryGetValue(id,out csv))
		{
			return csv;
		}
		else
		{
			return null;
		}
	}
	public static bool LoadCSVCountry_war_teamtype(string strFile)
	{
#if UNITY_EDITOR
		IniReader.lineCount = 0;
#endif
		TextAsset asset=(TextAsset)Resources.Load(strFile);
		if (asset==null) {
			Debug.LogError("LoadCSVCountry_war_teamtype Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		return LoadCSVCountry_war_teamtype(Encoding.UTF8.GetBytes(asset.text));
	}
	public static bool LoadCSVCountry_war_teamtype(byte[] data)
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
				CSVCountry_war_teamtype csv=new CSVCountry_war_teamtype();
				csv.id=Convert.ToInt32(curLine[idx++]);
				csv.job1=Convert.ToInt32(curLine[idx++]);
				csv.job2=Convert.ToInt32(curLine[idx++]);
				csv.job3=Convert.ToInt32(curLine[idx++]);
				csv.teamtype_id=Convert.ToInt32(curLine[idx++]);
				CSVDataBase_Country_war_teamtypes.Add(csv.id,csv);
				line=reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
#if UNITY_EDITOR
			Debug.Log("Load CSVCountry_war_teamtype.csv lineCount: " + IniReader.lineCount);
#endif
			return true;
		}
		catch(Exception e)
		{
			Debug.LogError("LoadCSVCountry_war_teamtype load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;
		}
	}
}
