using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;

public class CSVCountry_war_map
{
	public int id;
	public int point_id;
	public int x;
	public int y;
	public int type;
	public int country;
	public int line_1;
	public int line_2;
	public int line_3;
	public int line_4;
	public int line_5;
	public int contribution_money3;
	public static Dictionary<long,CSVCountry_war_map> CSVDataBase_Country_war_maps=new Dictionary<long, CSVCountry_war_map>();

	public static CSVCountry_war_map GetCountry_war_map(int id)
	{
		CSVCountry_war_map csv;
		if(CSVDataBase_Country_war_maps.TryGetValue(id,out csv))
		{
			return csv;
		}
		else
		{
			return null;
		}
	}
	public static bool LoadCSVCountry_war_map(string strFile)
	{
#if UNITY_EDITOR
		IniReader.lineCount = 0;
#endif
		TextAsset asset=(TextAsset)Resources.Load(strFile);
		if (asset==null) {
			Debug.LogError("LoadCSVCountry_war_map Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		return LoadCSVCountry_war_map(Encoding.UTF8.GetBytes(asset.text));
	}
	public static bool LoadCSVCountry_war_map(byte[] data)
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
				CSVCountry_war_map csv=new CSVCountry_war_map();
				csv.id=Convert.ToInt32(curLine[idx++]);
				csv.point_id=Convert.ToInt32(curLine[idx++]);
				csv.x=Convert.ToInt32(curLine[idx++]);
				csv.y=Convert.ToInt32(curLine[idx++]);
				csv.type=Convert.ToInt32(curLine[idx++]);
				csv.country=Convert.ToInt32(curLine[idx++]);
				csv.line_1=Convert.ToInt32(curLine[idx++]);
				csv.line_2=Convert.ToInt32(curLine[idx++]);
				csv.line_3=Convert.ToInt32(curLine[idx++]);
				csv.line_4=Convert.ToInt32(curLine[idx++]);
				csv.line_5=Convert.ToInt32(curLine[idx++]);
				csv.contribution_money3=Convert.ToInt32(curLine[idx++]);
				CSVDataBase_Country_war_maps.Add(csv.id,csv);
				line=reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
#if UNITY_EDITOR
			Debug.Log("Load CSVCountry_war_map.csv lineCount: " + IniReader.lineCount);
#endif
			return true;
		}
		catch(Exception e)
		{
			Debug.LogError("LoadCSVCountry_war_map load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;
		}
	}
}
