using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;

public class CSVCountry_war_match
{
	public int id;
	public int attack_mix;
	public int attack_max;
	public int money3;
	public int con;
	public int npcteam_id;
	public int win_merit;
	public int lost_con;
	public static Dictionary<long,CSVCountry_war_match> CSVDataBase_Country_war_matchs=new Dictionary<long, CSVCountry_war_match>();

	public static CSVCountry_war_match GetCountry_war_match(int id)
	{
		CSVCountry_war_match csv;
		if(CSVDataBase_Country_war_matchs.TryGetValue(id,out csv))
		{
			return csv;
		}
		else
		{
			return null;
		}
	}
	public static bool LoadCSVCountry_war_match(string strFile)
	{
#if UNITY_EDITOR
		IniReader.lineCount = 0;
#endif
		TextAsset asset=(TextAsset)Resources.Load(strFile);
		if (asset==null) {
			Debug.LogError("LoadCSVCountry_war_match Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		return LoadCSVCountry_war_match(Encoding.UTF8.GetBytes(asset.text));
	}
	public static bool LoadCSVCountry_war_match(byte[] data)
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
				CSVCountry_war_match csv=new CSVCountry_war_match();
				csv.id=Convert.ToInt32(curLine[idx++]);
				csv.attack_mix=Convert.ToInt32(curLine[idx++]);
				csv.attack_max=Convert.ToInt32(curLine[idx++]);
				csv.money3=Convert.ToInt32(curLine[idx++]);
				csv.con=Convert.ToInt32(curLine[idx++]);
				csv.npcteam_id=Convert.ToInt32(curLine[idx++]);
				csv.win_merit=Convert.ToInt32(curLine[idx++]);
				csv.lost_con=Convert.ToInt32(curLine[idx++]);
				CSVDataBase_Country_war_matchs.Add(csv.id,csv);
				line=reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
#if UNITY_EDITOR
			Debug.Log("Load CSVCountry_war_match.csv lineCount: " + IniReader.lineCount);
#endif
			return true;
		}
		catch(Exception e)
		{
			Debug.LogError("LoadCSVCountry_war_match load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;
		}
	}
}
