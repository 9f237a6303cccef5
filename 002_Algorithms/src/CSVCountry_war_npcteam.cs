using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;

public class CSVCountry_war_npcteam
{
	public int id;
	public int npcteam_id;
	public int npc1_icon;
	public int npc2_icon;
	public int npc3_icon;
	public int npc1_level;
	public int npc2_level;
	public int npc3_level;
	public int combat;
	public int teamtype_id;
	public static Dictionary<long,CSVCountry_war_npcteam> CSVDataBase_Country_war_npcteams=new Dictionary<long, CSVCountry_war_npcteam>();

	public static CSVCountry_war_npcteam GetCountry_war_npcteam(int id)
	{
		CSVCountry_war_npcteam csv;
		if(CSVDataBase_Country_war_npcteams.TryGetValue(id,out csv))
		{
			return csv;
		}
		else
		{
			return null;
		}
	}
	public static bool LoadCSVCountry_war_npcteam(string strFile)
	{
#if UNITY_EDITOR
		IniReader.lineCount = 0;
#endif
		TextAsset asset=(TextAsset)Resources.Load(strFile);
		if (asset==null) {
			Debug.LogError("LoadCSVCountry_war_npcteam Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		return LoadCSVCountry_war_npcteam(Encoding.UTF8.GetBytes(asset.text));
	}
	public static bool LoadCSVCountry_war_npcteam(byte[] data)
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
				CSVCountry_war_npcteam csv=new CSVCountry_war_npcteam();
				csv.id=Convert.ToInt32(curLine[idx++]);
				csv.npcteam_id=Convert.ToInt32(curLine[idx++]);
				csv.npc1_icon=Convert.ToInt32(curLine[idx++]);
				csv.npc2_icon=Convert.ToInt32(curLine[idx++]);
				csv.npc3_icon=Convert.ToInt32(curLine[idx++]);
				csv.npc1_level=Convert.ToInt32(curLine[idx++]);
				csv.npc2_level=Convert.ToInt32(curLine[idx++]);
				csv.npc3_level=Convert.ToInt32(curLine[idx++]);
				csv.combat=Convert.ToInt32(curLine[idx++]);
				csv.teamtype_id=Convert.ToInt32(curLine[idx++]);
				CSVDataBase_Country_war_npcteams.Add(csv.id,csv);
				line=reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
#if UNITY_EDITOR
			Debug.Log("Load CSVCountry_war_npcteam.csv lineCount: " + IniReader.lineCount);
#endif
			return true;
		}
		catch(Exception e)
		{
			Debug.LogError("LoadCSVCountry_war_npcteam load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;
		}
	}
}
