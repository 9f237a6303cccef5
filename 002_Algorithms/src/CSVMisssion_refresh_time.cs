/*
 * Reads two-column lines, an integer id and a text value, into CSVMisssion_refresh_time records
 * keyed by id, and returns them by id. As in the other loaders, the first line is skipped and
 * fields are split on '|'.
 */
using System ;
using System.Text;
using System.IO ;
using System.Collections.Generic ;
using LitJson ;
using UnityEngine;

public class CSVMisssion_refresh_time
{
    public int id;
    public string time_refresh;

	// 悬赏令刷新时间表.csv
	public static Dictionary< long , CSVMisssion_refresh_time > CSVDataBase_Misssion_refresh_times = new Dictionary< long , CSVMisssion_refresh_time > ();
	public static CSVMisssion_refresh_time GetMisssion_refresh_time (int id)
	{
		CSVMisssion_refresh_time v ;
		// Returns null when the id was not loaded.
		if (CSVDataBase_Misssion_refresh_times. TryGetValue (id , out v)) return v ;
		return null ; 
	}
	public static bool LoadCSVMisssion_refresh_time (string strFile)
	{
		TextAsset CSVTemp = (TextAsset)Resources.Load (strFile);
		if(CSVTemp == null)
		{
			Debug.LogError("LoadCSVMisssion_refresh_time Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		byte[] data = Encoding.UTF8.GetBytes(CSVTemp.text);
		return LoadCSVMisssion_refresh_time(data);
	}
	public static bool LoadCSVMisssion_refresh_time (byte[] data)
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
				string[] Arry = strLine.Trim().Split('|');

				CSVMisssion_refresh_time ALine = new CSVMisssion_refresh_time();
				
				ALine.id = Convert.ToInt32(Arry[index++]) ;
				// The value is kept as trimmed text and not parsed, so any format inside it is
				// left to callers. Only two fields are read, so anything after a second '|' on the
				// line is dropped.
				ALine.time_refresh = Arry[index++].Trim();
				// A duplicate id throws and the load reports false, keeping the records already
				// added.
				CSVDataBase_Misssion_refresh_times.Add(ALine.id , ALine);
				strLine = AReader.ReadLine();
			}
			
			AReader.Close();
			((System.IO.TextReader)AReader).Dispose();
			return true ;
		}
	    catch(System.Exception err)
		{
			Debug.LogError("LoadCSVMisssion_refresh_time load failed");
			Debug.LogError(err.Message);
			AReader.Close();
            ((System.IO.TextReader)AReader).Dispose();
			return false ;
		}
	}
}
