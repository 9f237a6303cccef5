/*
 * Loads CSVMission_offline records keyed by id from a Resources text asset or UTF-8 bytes, and
 * returns them by id. The byte loader skips the header line, splits each later line on '|' and
 * reads 19 columns in a fixed order. Four columns are kept as trimmed strings and the other
 * fifteen are parsed as integers.
 */
using System ;
using System.Text;
using System.IO ;
using System.Collections.Generic ;
using LitJson ;
using UnityEngine;

public class CSVMission_offline
{
    public int id;
    public string strname;
    public int minlevel;
    public int maxlevel;
    public int heromount;
    public int job;
    public int nstr;
    public int agi;
    public int ilt;
    public string strinfo;
    public string strsuccess;
    public string strfail;
    public int missiontime;
    public int exp;
    public int heroexp;
    public int money2;
    public int money3;
    public int reward;
    public int hero;

	// 离线任务表.csv
	public static Dictionary< long , CSVMission_offline > CSVDataBase_Mission_offlines = new Dictionary< long , CSVMission_offline > ();
	public static CSVMission_offline GetMission_offline (int id)
	{
		CSVMission_offline v ;
		if (CSVDataBase_Mission_offlines. TryGetValue (id , out v)) return v ;
		return null ; 
	}
	public static bool LoadCSVMission_offline (string strFile)
	{
		// A missing asset is logged and reported as false without touching the dictionary.
		TextAsset CSVTemp = (TextAsset)Resources.Load (strFile);
		if(CSVTemp == null)
		{
			Debug.LogError("LoadCSVMission_offline Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		byte[] data = Encoding.UTF8.GetBytes(CSVTemp.text);
		return LoadCSVMission_offline(data);
	}
	public static bool LoadCSVMission_offline (byte[] data)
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
				// Trimming the line removes spaces around the first and last fields only. The
				// string fields are trimmed one by one below, and Convert.ToInt32 already accepts
				// leading and trailing spaces around a number.
				string[] Arry = strLine.Trim().Split('|');

				CSVMission_offline ALine = new CSVMission_offline();
				
				ALine.id = Convert.ToInt32(Arry[index++]) ;
				// A text column cannot hold '|', because that splits it into extra fields and
				// shifts every later column.
				ALine.strname = Arry[index++].Trim();
				ALine.minlevel = Convert.ToInt32(Arry[index++]) ;
				ALine.maxlevel = Convert.ToInt32(Arry[index++]) ;
				ALine.heromount = Convert.ToInt32(Arry[index++]) ;
				ALine.job = Convert.ToInt32(Arry[index++]) ;
				ALine.nstr = Convert.ToInt32(Arry[index++]) ;
				ALine.agi = Convert.ToInt32(Arry[index++]) ;
				ALine.ilt = Convert.ToInt32(Arry[index++]) ;
				ALine.strinfo = Arry[index++].Trim();
				ALine.strsuccess = Arry[index++].Trim();
				ALine.strfail = Arry[index++].Trim();
				ALine.missiontime = Convert.ToInt32(Arry[index++]) ;
				ALine.exp = Convert.ToInt32(Arry[index++]) ;
				ALine.heroexp = Convert.ToInt32(Arry[index++]) ;
				ALine.money2 = Convert.ToInt32(Arry[index++]) ;
				ALine.money3 = Convert.ToInt32(Arry[index++]) ;
				ALine.reward = Convert.ToInt32(Arry[index++]) ;
				ALine.hero = Convert.ToInt32(Arry[index++]) ;
				// A duplicate id throws here and jumps to the catch, and records stored earlier
				// remain. Reloading without first clearing the dictionary fails on the first line.
				CSVDataBase_Mission_offlines.Add(ALine.id , ALine);
				strLine = AReader.ReadLine();
			}
			
			AReader.Close();
			((System.IO.TextReader)AReader).Dispose();
			return true ;
		}
	    catch(System.Exception err)
		{
			Debug.LogError("LoadCSVMission_offline load failed");
			Debug.LogError(err.Message);
			AReader.Close();
            ((System.IO.TextReader)AReader).Dispose();
			return false ;
		}
	}
}
