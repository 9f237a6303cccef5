using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.IO;

public class CSVDrop
{
	public int id;
	public int chest;
	public int group;
	public int heroid;
	public int itemid;
	public int itemmount;
	public int moneytype;
	public int moneyvalue;
	public int rate;
	public static Dictionary<long,CSVDrop> CSVDataBase_Drops=new Dictionary<long, CSVDrop>();

	public static CSVDrop GetDrop(int id)
	{
		CSVDrop csv;
		if(CSVDataBase_Drops.TryGetValue(id,out csv))
		{
			return csv;
		}
		else
		{
			return null;
		}
	}
	public static bool LoadCSVDrop(string strFile)
	{
#if UNITY_EDITOR
		IniReader.lineCount = 0;
#endif
		TextAsset asset=(TextAsset)Resources.Load(strFile);
		if (asset==null) {
			Debug.LogError("LoadCSVDrop Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		return LoadCSVDrop(Encoding.UTF8.GetBytes(asset.text));
	}
	public static bool LoadCSVDrop(byte[] data)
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
				CSVDrop csv=new CSVDrop();
				csv.id=Convert.ToInt32(curLine[idx++]);
				csv.chest=Convert.ToInt32(curLine[idx++]);
				csv.group=Convert.ToInt32(curLine[idx++]);
				csv.heroid=Convert.ToInt32(curLine[idx++]);
				csv.itemid=Convert.ToInt32(curLine[idx++]);
				csv.itemmount=Convert.ToInt32(curLine[idx++]);
				csv.moneytype=Convert.ToInt32(curLine[idx++]);
				csv.moneyvalue=Convert.ToInt32(curLine[idx++]);
				csv.rate=Convert.ToInt32(curLine[idx++]);
				CSVDataBase_Drops.Add(csv.id,csv);
				line=reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
#if UNITY_EDITOR
			Debug.Log("Load CSVDrop.csv lineCount: " + IniReader.lineCount);
#endif
			return true;
		}
		catch(Exception e)
		{
			Debug.LogError("LoadCSVDrop load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;
		}
	}
}
