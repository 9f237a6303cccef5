/*
 * Parses a '|'-separated mission table into CSVMission records and serves lookups from a static
 * dictionary. A load can start from a Unity Resources text asset: its text is re-encoded as UTF-8
 * and handed to the byte overload. A load can also start from raw bytes. The byte overload
 * discards the first line as a header and turns every later line into one record. Records are
 * keyed by the pointsid column, not id. The dictionary is shared and never cleared here, so any
 * key already in it makes a later load fail.
 */
using System ;
using System.Text;
using System.IO ;
using System.Collections.Generic ;
using LitJson ;
using UnityEngine;

public class CSVMission
{
    public int id;
    public int pointsid;
    public string strname;
    public string strdesc;
    public string strtips;
    public string strtaget;
    public int show_type1;
    public int req_data1;
    public int req_count1;
    public int req_type2;
    public int req_data2;
    public int req_count2;
    public int req_type3;
    public int req_data3;
    public int req_count3;
    public int req_manual;
    public int difficulty;
    public int icon;
    public int map;
    public int points_type;
    public int kill;
    public int protection;
    public int survival;
    public int limit;
    public int ratings;
    public int ratinga;
    public int ratingb;
    public int ratingc;
    public int ratingd;
    public int item1;
    public int amount1;
    public int item2;
    public int amount2;
    public int item3;
    public int amount3;
    public int showitem1;
    public int showitem2;
    public int showitem3;
    public int reward_exp;
    public int money2;
    public int money3;
    public int time;
    public int scene;
    public int level;
    public int auto_refresh;
    public int team;
    public int ai_num;
    public int appoint;
    public string date_start;
    public string date_end;
    public int job_limit;
    public int total_times;
    public int orderid;

	// 任务.csv
	public static Dictionary< long , CSVMission > CSVDataBase_Missions = new Dictionary< long , CSVMission > ();
	/// <summary>
	/// Since the loader stores records under pointsid, the id passed here is matched against that
	/// column. An unknown value returns null. The int argument widens to the dictionary's long key.
	/// </summary>
	public static CSVMission GetMission (int id)
	{
		CSVMission v ;
		if (CSVDataBase_Missions. TryGetValue (id , out v)) return v ;
		return null ; 
	}
	public static bool LoadCSVMission (string strFile)
	{
		// A missing path makes Resources.Load return null, which the check below handles. An asset
		// of another type makes the cast throw, and that exception escapes this method.
		TextAsset CSVTemp = (TextAsset)Resources.Load (strFile);
		if(CSVTemp == null)
		{
			Debug.LogError("LoadCSVMission Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		byte[] data = Encoding.UTF8.GetBytes(CSVTemp.text);
		return LoadCSVMission(data);
	}
	public static bool LoadCSVMission (byte[] data)
	{
		string strLine ;

		MemoryStream AStream = new MemoryStream(data);
	
		StreamReader AReader = null ;
		try
		{
			AReader = new StreamReader(AStream, Encoding.UTF8);
			// If the file holds only a header, the loop never runs, the table stays unchanged and
			// the method still returns true.
			AReader.ReadLine();
			strLine = AReader.ReadLine();
			while (strLine != null)
			{
				int index = 0 ;
				// Fields are split on '|', not commas, after trimming the whole line. A text field
				// containing '|' shifts every later column by one.
				string[] Arry = strLine.Trim().Split('|');

				CSVMission ALine = new CSVMission();
				
				// The 53 fields are read strictly in column order through index. Too few fields
				// throw IndexOutOfRangeException, and any extra fields are ignored. Non-numeric or
				// empty text in an integer column throws FormatException. For example, a blank
				// line inside the file splits to a single empty field and fails here.
				ALine.id = Convert.ToInt32(Arry[index++]) ;
				ALine.pointsid = Convert.ToInt32(Arry[index++]) ;
				ALine.strname = Arry[index++].Trim();
				ALine.strdesc = Arry[index++].Trim();
				ALine.strtips = Arry[index++].Trim();
				ALine.strtaget = Arry[index++].Trim();
				ALine.show_type1 = Convert.ToInt32(Arry[index++]) ;
				ALine.req_data1 = Convert.ToInt32(Arry[index++]) ;
				ALine.req_count1 = Convert.ToInt32(Arry[index++]) ;
				ALine.req_type2 = Convert.ToInt32(Arry[index++]) ;
				ALine.req_data2 = Convert.ToInt32(Arry[index++]) ;
				ALine.req_count2 = Convert.ToInt32(Arry[index++]) ;
				ALine.req_type3 = Convert.ToInt32(Arry[index++]) ;
				ALine.req_data3 = Convert.ToInt32(Arry[index++]) ;
				ALine.req_count3 = Convert.ToInt32(Arry[index++]) ;
				ALine.req_manual = Convert.ToInt32(Arry[index++]) ;
				ALine.difficulty = Convert.ToInt32(Arry[index++]) ;
				ALine.icon = Convert.ToInt32(Arry[index++]) ;
				ALine.map = Convert.ToInt32(Arry[index++]) ;
				ALine.points_type = Convert.ToInt32(Arry[index++]) ;
				ALine.kill = Convert.ToInt32(Arry[index++]) ;
				ALine.protection = Convert.ToInt32(Arry[index++]) ;
				ALine.survival = Convert.ToInt32(Arry[index++]) ;
				ALine.limit = Convert.ToInt32(Arry[index++]) ;
				ALine.ratings = Convert.ToInt32(Arry[index++]) ;
				ALine.ratinga = Convert.ToInt32(Arry[index++]) ;
				ALine.ratingb = Convert.ToInt32(Arry[index++]) ;
				ALine.ratingc = Convert.ToInt32(Arry[index++]) ;
				ALine.ratingd = Convert.ToInt32(Arry[index++]) ;
				ALine.item1 = Convert.ToInt32(Arry[index++]) ;
				ALine.amount1 = Convert.ToInt32(Arry[index++]) ;
				ALine.item2 = Convert.ToInt32(Arry[index++]) ;
				ALine.amount2 = Convert.ToInt32(Arry[index++]) ;
				ALine.item3 = Convert.ToInt32(Arry[index++]) ;
				ALine.amount3 = Convert.ToInt32(Arry[index++]) ;
				ALine.showitem1 = Convert.ToInt32(Arry[index++]) ;
				ALine.showitem2 = Convert.ToInt32(Arry[index++]) ;
				ALine.showitem3 = Convert.ToInt32(Arry[index++]) ;
				ALine.reward_exp = Convert.ToInt32(Arry[index++]) ;
				ALine.money2 = Convert.ToInt32(Arry[index++]) ;
				ALine.money3 = Convert.ToInt32(Arry[index++]) ;
				ALine.time = Convert.ToInt32(Arry[index++]) ;
				ALine.scene = Convert.ToInt32(Arry[index++]) ;
				ALine.level = Convert.ToInt32(Arry[index++]) ;
				ALine.auto_refresh = Convert.ToInt32(Arry[index++]) ;
				ALine.team = Convert.ToInt32(Arry[index++]) ;
				ALine.ai_num = Convert.ToInt32(Arry[index++]) ;
				ALine.appoint = Convert.ToInt32(Arry[index++]) ;
				ALine.date_start = Arry[index++].Trim();
				ALine.date_end = Arry[index++].Trim();
				ALine.job_limit = Convert.ToInt32(Arry[index++]) ;
				ALine.total_times = Convert.ToInt32(Arry[index++]) ;
				ALine.orderid = Convert.ToInt32(Arry[index++]) ;
				// Add throws on a repeated pointsid. For example, two lines both carrying pointsid
				// 7 fail at the second. Records stored before the throw stay in the dictionary, so
				// a failed load leaves a partial table.
				CSVDataBase_Missions.Add(ALine.pointsid , ALine);
				strLine = AReader.ReadLine();
			}
			
			AReader.Close();
			((System.IO.TextReader)AReader).Dispose();
			return true ;
		}
	    catch(System.Exception err)
		{
			// Any parse, index or duplicate-key failure ends here. The message is logged and false
			// is returned, and records already added are not removed.
			Debug.LogError("LoadCSVMission load failed");
			Debug.LogError(err.Message);
			AReader.Close();
            ((System.IO.TextReader)AReader).Dispose();
			return false ;
		}
	}
}
