/*
 * Reads five integer columns per line into CSVMission_ratings records keyed by id, and returns
 * them by id. Loading follows the same path: a Resources asset, then UTF-8 bytes, then a '|'
 * split, with the first line skipped.
 */
using System ;
using System.Text;
using System.IO ;
using System.Collections.Generic ;
using LitJson ;
using UnityEngine;

public class CSVMission_ratings
{
    public int id;
    public int rating;
    public int reward_exp;
    public int money2;
    public int money3;

	// 任务评分.csv
	public static Dictionary< long , CSVMission_ratings > CSVDataBase_Mission_ratingss = new Dictionary< long , CSVMission_ratings > ();
	public static CSVMission_ratings GetMission_ratings (int id)
	{
		CSVMission_ratings v ;
		// A missing id gives null rather than throwing, so callers must check the result.
		if (CSVDataBase_Mission_ratingss. TryGetValue (id , out v)) return v ;
		return null ; 
	}
	public static bool LoadCSVMission_ratings (string strFile)
	{
		TextAsset CSVTemp = (TextAsset)Resources.Load (strFile);
		if(CSVTemp == null)
		{
			Debug.LogError("LoadCSVMission_ratings Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		byte[] data = Encoding.UTF8.GetBytes(CSVTemp.text);
		return LoadCSVMission_ratings(data);
	}
	public static bool LoadCSVMission_ratings (byte[] data)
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
				// For example, "3|2|500|100|0" yields id 3, rating 2, reward_exp 500, money2 100
				// and money3 0. An empty line inside the file splits to one empty field, and
				// FormatException fails the load.
				string[] Arry = strLine.Trim().Split('|');

				CSVMission_ratings ALine = new CSVMission_ratings();
				
				ALine.id = Convert.ToInt32(Arry[index++]) ;
				ALine.rating = Convert.ToInt32(Arry[index++]) ;
				ALine.reward_exp = Convert.ToInt32(Arry[index++]) ;
				ALine.money2 = Convert.ToInt32(Arry[index++]) ;
				ALine.money3 = Convert.ToInt32(Arry[index++]) ;
				// A second load without clearing this static dictionary fails at its first line,
				// because that id is already present.
				CSVDataBase_Mission_ratingss.Add(ALine.id , ALine);
				strLine = AReader.ReadLine();
			}
			
			AReader.Close();
			((System.IO.TextReader)AReader).Dispose();
			return true ;
		}
	    catch(System.Exception err)
		{
			Debug.LogError("LoadCSVMission_ratings load failed");
			Debug.LogError(err.Message);
			AReader.Close();
            ((System.IO.TextReader)AReader).Dispose();
			return false ;
		}
	}
}
