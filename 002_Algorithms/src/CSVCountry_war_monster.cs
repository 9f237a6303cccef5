using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;

public class CSVCountry_war_monster
{
	public int id;
	public int level;
	public int monster1;
	public int monster2;
	public int monster3;
	public static Dictionary<long,CSVCountry_war_monster> CSVDataBase_Country_war_monsters=new Dictionary<long, CSVCountry_war_monster>();

	public static CSVCountry_war_monster GetCountry_war_monster(int id)
	{
		CSVCountry_war_monster csv;
		if(CSVDataBase_Country_war_monsters.TryGetValue(id,out csv))
		{
			return csv;
		}
		else
		{
			return null;
		}
	}
	public static bool LoadCSVCountry_war_monster(string strFile)
	{
#if UNITY_EDITOR
		IniReader.lineCount = 0;
#endif
		TextAsset asset=(TextAsset)Resources.Load(strFile);
		if (asset==null) {
			Debug.LogError("LoadCSVCountry_war_monster Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		return LoadCSVCountry_war_monster(Encoding.UTF8.GetBytes(asset.text));
	}
	public static bool LoadCSVCountry_war_monster(byte[] data)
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
				CSVCountry_war_monster csv=new CSVCountry_war_monster();
				csv.id=Convert.ToInt32(curLine[idx++]);
				csv.level=Convert.ToInt32(curLine[idx++]);
				csv.monster1=Convert.ToInt32(curLine[idx++]);
				csv.monster2=Convert.ToInt32(curLine[idx++]);
				csv.monster3=Convert.ToInt32(curLine[idx++]);
				CSVDataBase_Country_war_monsters.Add(csv.id,csv);
				line=reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
#if UNITY_EDITOR
			Debug.Log("Load CSVCountry_war_monster.csv lineCount: " + IniReader.lineCount);
#endif
			return true;
		}
		catch(Exception e)
		{
			Debug.LogError("LoadCSVCountry_war_monster load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;
		}
	}
}
