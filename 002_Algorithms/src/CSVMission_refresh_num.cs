/*
 * Reads a '|'-separated table of six integer columns into CSVMission_refresh_num records held in a
 * static dictionary keyed by id, and returns records by id. Text from a Resources asset passes
 * through UTF-8 bytes to the byte loader, which discards the first line as a header.
 */
using System ;
using System.Text;
using System.IO ;
using System.Collections.Generic ;
using LitJson ;
using UnityEngine;

public class CSVMission_refresh_num
{
    public int id;
    public int guildLvMin;
    public int guildLvMax;
    public int curPointNum;
    public int refreshNumMin;
    public int refreshNumMax;

	// 悬赏令每日刷新次数.csv
	public static Dictionary< long , CSVMission_refresh_num > CSVDataBase_Mission_refresh_nums = new Dictionary< long , CSVMission_refresh_num > ();
	public static CSVMission_refresh_num GetMission_refresh_num (int id)
	{
		CSVMission_refresh_num v ;
		// Returns null when the id is absent, including when no load has run yet.
		if (CSVDataBase_Mission_refresh_nums. TryGetValue (id , out v)) return v ;
		return null ; 
	}
	public static bool LoadCSVMission_refresh_num (string strFile)
	{
		TextAsset CSVTemp = (TextAsset)Resources.Load (strFile);
		if(CSVTemp == null)
		{
			Debug.LogError("LoadCSVMission_refresh_num Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		byte[] data = Encoding.UTF8.GetBytes(CSVTemp.text);
		return LoadCSVMission_refresh_num(data);
	}
	public static bool LoadCSVMission_refresh_num (byte[] data)
	{
		string strLine ;

		MemoryStream AStream = new MemoryStream(data);
	
		StreamReader AReader = null ;
		try
		{
			AReader = new StreamReader(AStream, Encoding.UTF8);
			AReader.ReadLine();
			strLine = AReader.ReadLine();
			while (strLine != null)
			{
				int index = 0 ;
				// For example, "1|1|10|3|2|5" gives id 1, guildLvMin 1, guildLvMax 10, curPointNum
				// 3, refreshNumMin 2 and refreshNumMax 5. Nothing checks that a Min value is not
				// above its Max, so values are stored exactly as given.
				string[] Arry = strLine.Trim().Split('|');

				CSVMission_refresh_num ALine = new CSVMission_refresh_num();
				
				ALine.id = Convert.ToInt32(Arry[index++]) ;
				ALine.guildLvMin = Convert.ToInt32(Arry[index++]) ;
				ALine.guildLvMax = Convert.ToInt32(Arry[index++]) ;
				ALine.curPointNum = Convert.ToInt32(Arry[index++]) ;
				ALine.refreshNumMin = Convert.ToInt32(Arry[index++]) ;
				ALine.refreshNumMax = Convert.ToInt32(Arry[index++]) ;
				// A duplicate id throws, and the catch returns false with the earlier records left
				// in place.
				CSVDataBase_Mission_refresh_nums.Add(ALine.id , ALine);
				strLine = AReader.ReadLine();
			}
			
			AReader.Close();
			((System.IO.TextReader)AReader).Dispose();
			return true ;
		}
	    catch(System.Exception err)
		{
			// An exception from any line ends the load, so the lines after it are not read.
			Debug.LogError("LoadCSVMission_refresh_num load failed");
			Debug.LogError(err.Message);
			AReader.Close();
            ((System.IO.TextReader)AReader).Dispose();
			return false ;
		}
	}
}
