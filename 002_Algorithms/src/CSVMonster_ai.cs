/*
 * Reads 22 integer columns per line into CSVMonster_ai records keyed by id, and returns them by
 * id. Text from a Resources asset is re-encoded to UTF-8 bytes for the byte loader, which skips
 * the header and splits each line on '|'. Every column is numeric, so a single bad cell fails the
 * whole table.
 */
using System ;
using System.Text;
using System.IO ;
using System.Collections.Generic ;
using LitJson ;
using UnityEngine;

public class CSVMonster_ai
{
    public int id;
    public int monster;
    public int group;
    public int hp_mix;
    public int hp_max;
    public int target;
    public int world_x;
    public int world_y;
    public int follow;
    public int check;
    public int sign_offset_x;
    public int sign_offset_y;
    public int check_r;
    public int check_a;
    public int neglect_r;
    public int offset_angle;
    public int turn;
    public int angle;
    public int skill_id;
    public int anim;
    public int anim_time;
    public int idel;

	// 怪物ai.csv
	public static Dictionary< long , CSVMonster_ai > CSVDataBase_Monster_ais = new Dictionary< long , CSVMonster_ai > ();
	public static CSVMonster_ai GetMonster_ai (int id)
	{
		CSVMonster_ai v ;
		// The lookup uses the id column, not the monster column. Asking by a monster number finds
		// a record only if some id happens to equal it.
		if (CSVDataBase_Monster_ais. TryGetValue (id , out v)) return v ;
		return null ; 
	}
	public static bool LoadCSVMonster_ai (string strFile)
	{
		TextAsset CSVTemp = (TextAsset)Resources.Load (strFile);
		if(CSVTemp == null)
		{
			Debug.LogError("LoadCSVMonster_ai Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		byte[] data = Encoding.UTF8.GetBytes(CSVTemp.text);
		return LoadCSVMonster_ai(data);
	}
	public static bool LoadCSVMonster_ai (byte[] data)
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
				// For example, a line beginning "4|12|1|0|100|..." gives id 4, monster 12, group
				// 1, hp_mix 0 and hp_max 100.
				string[] Arry = strLine.Trim().Split('|');

				CSVMonster_ai ALine = new CSVMonster_ai();
				
				// All 22 fields go through Convert.ToInt32, so an empty cell such as the middle of
				// "1|2||3" throws FormatException. A decimal value such as "1.5" also throws,
				// because there are no float columns.
				ALine.id = Convert.ToInt32(Arry[index++]) ;
				ALine.monster = Convert.ToInt32(Arry[index++]) ;
				ALine.group = Convert.ToInt32(Arry[index++]) ;
				// hp_mix and hp_max are stored as given, with no check of their order.
				ALine.hp_mix = Convert.ToInt32(Arry[index++]) ;
				ALine.hp_max = Convert.ToInt32(Arry[index++]) ;
				ALine.target = Convert.ToInt32(Arry[index++]) ;
				ALine.world_x = Convert.ToInt32(Arry[index++]) ;
				ALine.world_y = Convert.ToInt32(Arry[index++]) ;
				ALine.follow = Convert.ToInt32(Arry[index++]) ;
				ALine.check = Convert.ToInt32(Arry[index++]) ;
				ALine.sign_offset_x = Convert.ToInt32(Arry[index++]) ;
				ALine.sign_offset_y = Convert.ToInt32(Arry[index++]) ;
				ALine.check_r = Convert.ToInt32(Arry[index++]) ;
				ALine.check_a = Convert.ToInt32(Arry[index++]) ;
				ALine.neglect_r = Convert.ToInt32(Arry[index++]) ;
				ALine.offset_angle = Convert.ToInt32(Arry[index++]) ;
				ALine.turn = Convert.ToInt32(Arry[index++]) ;
				ALine.angle = Convert.ToInt32(Arry[index++]) ;
				ALine.skill_id = Convert.ToInt32(Arry[index++]) ;
				ALine.anim = Convert.ToInt32(Arry[index++]) ;
				ALine.anim_time = Convert.ToInt32(Arry[index++]) ;
				ALine.idel = Convert.ToInt32(Arry[index++]) ;
				// Add throws on a repeated id, and that exception is handled by the catch.
				CSVDataBase_Monster_ais.Add(ALine.id , ALine);
				strLine = AReader.ReadLine();
			}
			
			AReader.Close();
			((System.IO.TextReader)AReader).Dispose();
			return true ;
		}
	    catch(System.Exception err)
		{
			// On failure the table keeps the records parsed so far, and false tells the caller the
			// load did not complete.
			Debug.LogError("LoadCSVMonster_ai load failed");
			Debug.LogError(err.Message);
			AReader.Close();
            ((System.IO.TextReader)AReader).Dispose();
			return false ;
		}
	}
}
