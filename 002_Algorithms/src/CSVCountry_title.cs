using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;

public class CSVCountry_title
{
	public int id;
	public string strname;
	public int auto;
	public int contribution;
	public int money2;
	public int money2_contribution;
	public int money3;
	public int money3_contribution;
	public int Donate_money1;
	public int Contribution_money1;
	public int Donate_money3;
	public int Contribution_money3;
	public static Dictionary<long,CSVCountry_title> CSVDataBase_Country_titles=new Dictionary<long, CSVCountry_title>();

	public static CSVCountry_title GetCountry_title(int id)
	{
		CSVCountry_title csv;
		if(CSVDataBase_Country_titles.TryGetValue(id,out csv))
		{
			return csv;
		}
		else
		{
			return null;
		}
	}
	public static bool LoadCSVCountry_title(string strFile)
	{
#if UNITY_EDITOR
		IniReader.lineCount = 0;
#endif
		TextAsset asset=(TextAsset)Resources.Load(strFile);
		if (asset==null) {
			Debug.LogError("LoadCSVCountry_title Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		return LoadCSVCountry_title(Encoding.UTF8.GetBytes(asset.text));
	}
	public static bool LoadCSVCountry_title(byte[] data)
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
				CSVCountry_title csv=new CSVCountry_title();
				csv.id=Convert.ToInt32(curLine[idx++]);
				csv.strname=curLine[idx++].Trim().ToString();
				csv.auto=Convert.ToInt32(curLine[idx++]);
				csv.contribution=Convert.ToInt32(curLine[idx++]);
				csv.money2=Convert.ToInt32(curLine[idx++]);
				csv.money2_contribution=Convert.ToInt32(curLine[idx++]);
				csv.money3=Convert.ToInt32(curLine[idx++]);
				csv.money3_contribution=Convert.ToInt32(curLine[idx++]);
				csv.Donate_money1=Convert.ToInt32(curLine[idx++]);
				csv.Contribution_money1=Convert.ToInt32(curLine[idx++]);
				csv.Donate_money3=Convert.ToInt32(curLine[idx++]);
				csv.Contribution_money3=Convert.ToInt32(curLine[idx++]);
				CSVDataBase_Country_titles.Add(csv.id,csv);
				line=reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
#if UNITY_EDITOR
			Debug.Log("Load CSVCountry_title.csv lineCount: " + IniReader.lineCount);
#endif
			return true;
		}
		catch(Exception e)
		{
			Debug.LogError("LoadCSVCountry_title load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;
		}
	}
}
