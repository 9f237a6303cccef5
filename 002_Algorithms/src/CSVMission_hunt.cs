/*
 * Reads a '|'-separated table of nine integer columns into CSVMission_hunt records keyed by id,
 * and returns them by id. Text from a Resources asset is re-encoded to UTF-8 bytes for the byte
 * loader. That loader discards the first line as a header.
 */
using System ;
using System.Text;
using System.IO ;
using System.Collections.Generic ;
using LitJson ;
using UnityEngine;

public class CSVMission_hunt
{
    public int id;
    public int minlevel;
    public int maxlevel;
    public int group;
    public int dropid;
    public int points;
    public int rate;
    public int rewardid;
    public int position;

	// 每日赏金任务.csv
	public static Dictionary< long , CSVMission_hunt > CSVDataBase_Mission_hunts = new Dictionary< long , CSVMission_hunt > ();
	/// <summary>
	/// Returns null for an id that has not been loaded. Any load must finish before lookups can
	/// succeed.
	/// </summary>
	public static CSVMission_hunt GetMission_hunt (int id)
	{
		CSVMission_hunt v ;
		if (CSVDataBase_Mission_hunts. TryGetValue (id , out v)) return v ;
		return null ; 
	}
	public static bool LoadCSVMission_hunt (string strFile)
	{
		TextAsset CSVTemp = (TextAsset)Resources.Load (strFile);
		if(CSVTemp == null)
		{
			Debug.LogError("LoadCSVMission_hunt Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		byte[] data = Encoding.UTF8.GetBytes(CSVTemp.text);
		return LoadCSVMission_hunt(data);
	}
	public static bool LoadCSVMission_hunt (byte[] data)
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
				// For example, "5|1|20|2|300|10|50|8|1" gives id 5, minlevel 1, maxlevel 20, group
				// 2, and so on through position 1. With only eight fields, the ninth read throws
				// and the whole load returns false.
				string[] Arry = strLine.Trim().Split('|');

				CSVMission_hunt ALine = new CSVMission_hunt();
				
				ALine.id = Convert.ToInt32(Arry[index++]) ;
				ALine.minlevel = Convert.ToInt32(Arry[index++]) ;
				ALine.maxlevel = Convert.ToInt32(Arry[index++]) ;
				ALine.group = Convert.ToInt32(Arry[index++]) ;
				ALine.dropid = Convert.ToInt32(Arry[index++]) ;
				ALine.points = Convert.ToInt32(Arry[index++]) ;
				ALine.rate = Convert.ToInt32(Arry[index++]) ;
				ALine.rewardid = Convert.ToInt32(Arry[index++]) ;
				ALine.position = Convert.ToInt32(Arry[index++]) ;
				// A repeated id throws from Add and is reported as a failed load. Records stored
				// earlier are kept.
				CSVDataBase_Mission_hunts.Add(ALine.id , ALine);
				strLine = AReader.ReadLine();
			}
			
			AReader.Close();
			((System.IO.TextReader)AReader).Dispose();
			return true ;
		}
	    catch(System.Exception err)
		{
			Debug.LogError("LoadCSVMission_hunt load failed");
			Debug.LogError(err.Message);
			AReader.Close();
            ((System.IO.TextReader)AReader).Dispose();
			return false ;
		}
	}
}
