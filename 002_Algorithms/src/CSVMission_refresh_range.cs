/*
 * Reads ten integer columns per line into CSVMission_refresh_range records keyed by id, and serves
 * them by id. The string overload fetches a Resources text asset and passes its UTF-8 bytes on.
 * The byte overload skips the header and splits each line on '|'.
 */
using System ;
using System.Text;
using System.IO ;
using System.Collections.Generic ;
using LitJson ;
using UnityEngine;

public class CSVMission_refresh_range
{
    public int id;
    public int lowMin;
    public int lowMax;
    public int midMin;
    public int midMax;
    public int highMin;
    public int highMax;
    public int lowRate;
    public int midRate;
    public int highRate;

	// 悬赏令刷新区间.csv
	public static Dictionary< long , CSVMission_refresh_range > CSVDataBase_Mission_refresh_ranges = new Dictionary< long , CSVMission_refresh_range > ();
	public static CSVMission_refresh_range GetMission_refresh_range (int id)
	{
		CSVMission_refresh_range v ;
		// Yields null for an unknown id. The int argument widens to the long key.
		if (CSVDataBase_Mission_refresh_ranges. TryGetValue (id , out v)) return v ;
		return null ; 
	}
	public static bool LoadCSVMission_refresh_range (string strFile)
	{
		TextAsset CSVTemp = (TextAsset)Resources.Load (strFile);
		if(CSVTemp == null)
		{
			Debug.LogError("LoadCSVMission_refresh_range Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		byte[] data = Encoding.UTF8.GetBytes(CSVTemp.text);
		return LoadCSVMission_refresh_range(data);
	}
	public static bool LoadCSVMission_refresh_range (byte[] data)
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
				// For example, "2|1|5|6|10|11|20|50|30|20" gives id 2, the low range 1 to 5, the
				// mid range 6 to 10, the high range 11 to 20, and rates 50, 30 and 20.
				string[] Arry = strLine.Trim().Split('|');

				CSVMission_refresh_range ALine = new CSVMission_refresh_range();
				
				ALine.id = Convert.ToInt32(Arry[index++]) ;
				ALine.lowMin = Convert.ToInt32(Arry[index++]) ;
				ALine.lowMax = Convert.ToInt32(Arry[index++]) ;
				ALine.midMin = Convert.ToInt32(Arry[index++]) ;
				ALine.midMax = Convert.ToInt32(Arry[index++]) ;
				ALine.highMin = Convert.ToInt32(Arry[index++]) ;
				ALine.highMax = Convert.ToInt32(Arry[index++]) ;
				// The three rate columns are stored as plain integers, and neither their sum nor
				// their ranges are checked here.
				ALine.lowRate = Convert.ToInt32(Arry[index++]) ;
				ALine.midRate = Convert.ToInt32(Arry[index++]) ;
				ALine.highRate = Convert.ToInt32(Arry[index++]) ;
				// A repeated id makes Add throw, which ends the load with false.
				CSVDataBase_Mission_refresh_ranges.Add(ALine.id , ALine);
				strLine = AReader.ReadLine();
			}
			
			AReader.Close();
			((System.IO.TextReader)AReader).Dispose();
			return true ;
		}
	    catch(System.Exception err)
		{
			Debug.LogError("LoadCSVMission_refresh_range load failed");
			Debug.LogError(err.Message);
			AReader.Close();
            ((System.IO.TextReader)AReader).Dispose();
			return false ;
		}
	}
}
