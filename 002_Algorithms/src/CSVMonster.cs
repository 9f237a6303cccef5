/*
 * Loads 32-column monster lines into CSVMonster records and looks them up by a pair of numbers.
 * Each line holds one text field, strname, and 31 integers. Records are stored under
 * CSVLoader.GetTwoKey over the monsterid and part_id columns. GetMonster builds its key with the
 * same helper, so loading and lookup must combine the pair in the same order. As in the other
 * tables, the first line is skipped and a failure anywhere stops the load with false.
 */
using System ;
using System.Text;
using System.IO ;
using System.Collections.Generic ;
using LitJson ;
using UnityEngine;

public class CSVMonster
{
    public int id;
    public int monsterid;
    public int type;
    public string strname;
    public int part_id;
    public int icon;
    public int level;
    public int speed;
    public int hpmax;
    public int mpmax;
    public int atkvalue;
    public int defvalue;
    public int freeze;
    public int burn;
    public int palsy;
    public int poisoning;
    public int toughness;
    public int ankylosing;
    public int rewardmoney;
    public int rewardexp;
    public int reward;
    public int re_amount;
    public int downtime;
    public int anim;
    public int uptime;
    public int ai_name;
    public int turnspeed;
    public int starttime;
    public int radius;
    public int broken_mark;
    public int fly_distance;
    public int fly_speed;

	// 怪物.csv
	public static Dictionary< long , CSVMonster > CSVDataBase_Monsters = new Dictionary< long , CSVMonster > ();
	/// <summary>
	/// The key is GetTwoKey(id, level), so id stands where monsterid was and level stands where
	/// part_id was. A record matches only when its part_id column equals the level argument. Its
	/// level column and its id column play no part in the lookup.
	/// </summary>
	public static CSVMonster GetMonster (int id , int level)
	{
		long key = CSVLoader.GetTwoKey (id , level);
		CSVMonster v ;
		if (CSVDataBase_Monsters. TryGetValue (key , out v)) return v ;
		return null ; 
	}
	public static bool LoadCSVMonster (string strFile)
	{
		TextAsset CSVTemp = (TextAsset)Resources.Load (strFile);
		if(CSVTemp == null)
		{
			Debug.LogError("LoadCSVMonster Resources.Load(strFile) is null, strFile == "+strFile);
			return false;
		}
		// The asset text is turned into UTF-8 bytes so that both entry points share the byte
		// parser.
		byte[] data = Encoding.UTF8.GetBytes(CSVTemp.text);
		return LoadCSVMonster(data);
	}
	public static bool LoadCSVMonster (byte[] data)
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

				CSVMonster ALine = new CSVMonster();
				
				// The id column is parsed and stored, but it is not part of the key.
				ALine.id = Convert.ToInt32(Arry[index++]) ;
				ALine.monsterid = Convert.ToInt32(Arry[index++]) ;
				ALine.type = Convert.ToInt32(Arry[index++]) ;
				ALine.strname = Arry[index++].Trim();
				ALine.part_id = Convert.ToInt32(Arry[index++]) ;
				ALine.icon = Convert.ToInt32(Arry[index++]) ;
				// The level value is stored as a field only and is not used in the key below.
				ALine.level = Convert.ToInt32(Arry[index++]) ;
				ALine.speed = Convert.ToInt32(Arry[index++]) ;
				ALine.hpmax = Convert.ToInt32(Arry[index++]) ;
				ALine.mpmax = Convert.ToInt32(Arry[index++]) ;
				ALine.atkvalue = Convert.ToInt32(Arry[index++]) ;
				ALine.defvalue = Convert.ToInt32(Arry[index++]) ;
				ALine.freeze = Convert.ToInt32(Arry[index++]) ;
				ALine.burn = Convert.ToInt32(Arry[index++]) ;
				ALine.palsy = Convert.ToInt32(Arry[index++]) ;
				ALine.poisoning = Convert.ToInt32(Arry[index++]) ;
				ALine.toughness = Convert.ToInt32(Arry[index++]) ;
				ALine.ankylosing = Convert.ToInt32(Arry[index++]) ;
				ALine.rewardmoney = Convert.ToInt32(Arry[index++]) ;
				ALine.rewardexp = Convert.ToInt32(Arry[index++]) ;
				ALine.reward = Convert.ToInt32(Arry[index++]) ;
				ALine.re_amount = Convert.ToInt32(Arry[index++]) ;
				ALine.downtime = Convert.ToInt32(Arry[index++]) ;
				ALine.anim = Convert.ToInt32(Arry[index++]) ;
				ALine.uptime = Convert.ToInt32(Arry[index++]) ;
				ALine.ai_name = Convert.ToInt32(Arry[index++]) ;
				ALine.turnspeed = Convert.ToInt32(Arry[index++]) ;
				ALine.starttime = Convert.ToInt32(Arry[index++]) ;
				ALine.radius = Convert.ToInt32(Arry[index++]) ;
				ALine.broken_mark = Convert.ToInt32(Arry[index++]) ;
				ALine.fly_distance = Convert.ToInt32(Arry[index++]) ;
				ALine.fly_speed = Convert.ToInt32(Arry[index++]) ;
				// Add throws when a (monsterid, part_id) pair repeats, as long as GetTwoKey gives
				// equal keys for equal pairs. Two lines with different id but the same monsterid
				// and part_id therefore fail the load.
				CSVDataBase_Monsters.Add( CSVLoader.GetTwoKey (ALine.monsterid , ALine.part_id ) , ALine);
				strLine = AReader.ReadLine();
			}
			
			AReader.Close();
			((System.IO.TextReader)AReader).Dispose();
			return true ;
		}
	    catch(System.Exception err)
		{
			// The log shows only the exception message, not which line failed. Records before that
			// line stay loaded.
			Debug.LogError("LoadCSVMonster load failed");
			Debug.LogError(err.Message);
			AReader.Close();
            ((System.IO.TextReader)AReader).Dispose();
			return false ;
		}
	}
}
