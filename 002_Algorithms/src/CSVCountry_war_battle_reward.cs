using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;

public class CSVCountry_war_battle_reward
{
	public int id;
	public int win_num;
	public int merit;
	public int con;
	public int item;
	public int num;
	public int money2;
	public int money3;
	public static Dictionary<long,CSVCountry_war_battle_reward> CSVDataBase_Country_war_battle_rewards=new Dictionary<long, CSVCountry_war_battle_reward>();

	public static CSVCountry_war_battle_reward GetCountry_war_battle_reward(int id)
	{
		CSVCountry_war_battle_reward csv;
		if(CSVDataBase_Country_war_battle_rewards.TryGetValue(id,out csv))
		{
			return csv;
		}
		else
		{
			return null;
		}
	}
	public static bool LoadCSVCountry_war_battle_reward(string strFile)
	{
#if UNITY_EDITOR
		IniReader.lineCount = 0;
#endif
		TextAsset asset=(TextAsset)Resources.Load(strFile);
		if (asset==null) {
			Debug.LogError("LoadCSVCountry_war_battle_reward Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		return LoadCSVCountry_war_battle_reward(Encoding.UTF8.GetBytes(asset.text));
	}
	public static bool LoadCSVCountry_war_battle_reward(byte[] data)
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
				CSVCountry_war_battle_reward csv=new CSVCountry_war_battle_reward();
				csv.id=Convert.ToInt32(curLine[idx++]);
				csv.win_num=Convert.ToInt32(curLine[idx++]);
				csv.merit=Convert.ToInt32(curLine[idx++]);
				csv.con=Convert.ToInt32(curLine[idx++]);
				csv.item=Convert.ToInt32(curLine[idx++]);
				csv.num=Convert.ToInt32(curLine[idx++]);
				csv.money2=Convert.ToInt32(curLine[idx++]);
				csv.money3=Convert.ToInt32(curLine[idx++]);
				CSVDataBase_Country_war_battle_rewards.Add(csv.id,csv);
				line=reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
#if UNITY_EDITOR
			Debug.Log("Load CSVCountry_war_battle_reward.csv lineCount: " + IniReader.lineCount);
#endif
			return true;
		}
		catch(Exception e)
		{
			Debug.LogError("LoadCSVCountry_war_battle_reward load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;
		}
	}
}
