using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;

public class CSVCountry_war_mission
{
	public int id;
	public string strname;
	public string strdesc;
	public string strtrips;
	public string strtaget;
	public int difficulty;
	public int map;
	public int limit;
	public int reward_item1;
	public int num1;
	public int reward_item2;
	public int num2;
	public int reward_item3;
	public int num3;
	public int reward_exp;
	public int money2;
	public int money3;
	public int contribution;
	public int showitem1;
	public int showitem2;
	public int showitem3;
	public int rating_s;
	public int rating_a;
	public int rating_b;
	public int rating_c;
	public int rating_d;
	public static Dictionary<long,CSVCountry_war_mission> CSVDataBase_Country_war_missions=new Dictionary<long, CSVCountry_war_mission>();

	public static CSVCountry_war_mission GetCountry_war_mission(int id)
	{
		CSVCountry_war_mission csv;
		if(CSVDataBase_Country_war_missions.TryGetValue(id,out csv))
		{
			return csv;
		}
		else
		{
			return null;
		}
	}
	public static bool LoadCSVCountry_war_mission(string strFile)
	{
#if UNITY_EDITOR
		IniReader.lineCount = 0;
#endif
		TextAsset asset=(TextAsset)Resources.Load(strFile);
		if (asset==null) {
			Debug.LogError("LoadCSVCountry_war_mission Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		return LoadCSVCountry_war_mission(Encoding.UTF8.GetBytes(asset.text));
	}
	public static bool LoadCSVCountry_war_mission(byte[] data)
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
				CSVCountry_war_mission csv=new CSVCountry_war_mission();
				csv.id=Convert.ToInt32(curLine[idx++]);
				csv.strname=curLine[idx++].Trim().ToString();
				csv.strdesc=curLine[idx++].Trim().ToString();
				csv.strtrips=curLine[idx++].Trim().ToString();
				csv.strtaget=curLine[idx++].Trim().ToString();
				csv.difficulty=Convert.ToInt32(curLine[idx++]);
				csv.map=Convert.ToInt32(curLine[idx++]);
				csv.limit=Convert.ToInt32(curLine[idx++]);
				csv.reward_item1=Convert.ToInt32(curLine[idx++]);
				csv.num1=Convert.ToInt32(curLine[idx++]);
				csv.reward_item2=Convert.ToInt32(curLine[idx++]);
				csv.num2=Convert.ToInt32(curLine[idx++]);
				csv.reward_item3=Convert.ToInt32(curLine[idx++]);
				csv.num3=Convert.ToInt32(curLine[idx++]);
				csv.reward_exp=Convert.ToInt32(curLine[idx++]);
				csv.money2=Convert.ToInt32(curLine[idx++]);
				csv.money3=Convert.ToInt32(curLine[idx++]);
				csv.contribution=Convert.ToInt32(curLine[idx++]);
				csv.showitem1=Convert.ToInt32(curLine[idx++]);
				csv.showitem2=Convert.ToInt32(curLine[idx++]);
				csv.showitem3=Convert.ToInt32(curLine[idx++]);
				csv.rating_s=Convert.ToInt32(curLine[idx++]);
				csv.rating_a=Convert.ToInt32(curLine[idx++]);
				csv.rating_b=Convert.ToInt32(curLine[idx++]);
				csv.rating_c=Convert.ToInt32(curLine[idx++]);
				csv.rating_d=Convert.ToInt32(curLine[idx++]);
				CSVDataBase_Country_war_missions.Add(csv.id,csv);
				line=reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
#if UNITY_EDITOR
			Debug.Log("Load CSVCountry_war_mission.csv lineCount: " + IniReader.lineCount);
#endif
			return true;
		}
		catch(Exception e)
		{
			Debug.LogError("LoadCSVCountry_war_mission load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;
		}
	}
}
