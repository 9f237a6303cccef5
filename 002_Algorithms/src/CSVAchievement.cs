/*
 * Loads the achievement table from pipe-separated text and serves its rows by id. The first line
 * is skipped as a header, and each later line becomes one CSVAchievement in a shared static
 * dictionary keyed by its id column. The string overload fetches the asset through Resources and
 * passes its text, as UTF-8 bytes, to the byte overload, which does the parsing. GetAchievement
 * returns null for any id not yet loaded, so a load must run first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using System.Text;


public class CSVAchievement
{
	 //编号
	public int id;
	 //公会等级
	public int guildlv;
	 //类型
	public int type;
	 //目标数值
	public int tagetvalue;
	 //累计要求
	public int amount;
	 //成就组ID
	public int setid;
	 //组内顺序
	public int order;
	 //名称
	public string strname;
	 //成就描述
	public string strdes;
	 //奖励公会经验
	public int rewardexp;
	 //奖励道具
	public int rewarditem;
	 //道具数量
	public int itemcount;
	 //公会点数
	public int money1;
	 //商店货币2
	public int money2;
	 //商店货币3
	public int money3;
	 //手动领取
	public int manual;
	 //显示
	public int show;
	 //跳转位置
	public int jumptype;
	 //跳转ID
	public int jumpvalue;


	/// <summary>
	/// The loader only adds to this table and never empties it, so rows from an earlier load stay
	/// in it.
	/// </summary>
	static public Dictionary<long, CSVAchievement> CSVDataBase_Achievements = new Dictionary<long, CSVAchievement>() ;
	
	static public CSVAchievement GetAchievement(int id)
	{
		CSVAchievement retcsv ;
		// The int id widens to the long key type, so an id of 7 matches the row stored under 7L.
		if (CSVDataBase_Achievements.TryGetValue( id, out retcsv ))
			return retcsv ;
		
		return null ;
	}
	static public bool LoadCSVAchievement(string strFile)
	{
		TextAsset txASset = Resources.Load(strFile) as TextAsset ;
		if (txASset == null)
		{
			Debug.LogError( "LoadCSVAchievement Resources.Load(strFile) is null, strFile == " + strFile ) ;
			return false;
		}
		
		return LoadCSVAchievement(Encoding.UTF8.GetBytes(txASset.text)) ;
	}
	
	static public bool LoadCSVAchievement(byte[] data)
	{
		Stream fileStream = new MemoryStream(data);
		StreamReader file = null;
		
		try
		{
			file = new StreamReader(fileStream, Encoding.UTF8);

			// Discards the header. If the input is empty, the next read gives null, nothing is
			// added and the method still returns true.
			file.ReadLine();
			string strtext = file.ReadLine();
			while (strtext != null)
			{
				// There is no quoting, so a '|' inside strname or strdes adds a field and shifts
				// every later column by one. A blank line splits to a single "", which
				// Convert.ToInt32 rejects, so the load fails.
				string[] strrqq = strtext.Trim().Split('|');
				int value_index = 0 ;
				
				CSVAchievement csv = new CSVAchievement();
				
				// Reads 19 columns strictly in declaration order, indexes 0 to 18. A shorter row
				// throws IndexOutOfRangeException, and extra trailing fields are ignored. Integer
				// parsing accepts surrounding spaces and a sign, so " -5" gives -5.
				csv.id = Convert.ToInt32(strrqq[value_index++]);
				csv.guildlv = Convert.ToInt32(strrqq[value_index++]);
				csv.type = Convert.ToInt32(strrqq[value_index++]);
				csv.tagetvalue = Convert.ToInt32(strrqq[value_index++]);
				csv.amount = Convert.ToInt32(strrqq[value_index++]);
				csv.setid = Convert.ToInt32(strrqq[value_index++]);
				csv.order = Convert.ToInt32(strrqq[value_index++]);
				csv.strname = strrqq[value_index++].Trim();
				csv.strdes = strrqq[value_index++].Trim();
				csv.rewardexp = Convert.ToInt32(strrqq[value_index++]);
				csv.rewarditem = Convert.ToInt32(strrqq[value_index++]);
				csv.itemcount = Convert.ToInt32(strrqq[value_index++]);
				csv.money1 = Convert.ToInt32(strrqq[value_index++]);
				csv.money2 = Convert.ToInt32(strrqq[value_index++]);
				csv.money3 = Convert.ToInt32(strrqq[value_index++]);
				csv.manual = Convert.ToInt32(strrqq[value_index++]);
				csv.show = Convert.ToInt32(strrqq[value_index++]);
				csv.jumptype = Convert.ToInt32(strrqq[value_index++]);
				csv.jumpvalue = Convert.ToInt32(strrqq[value_index++]);
				

				CSVDataBase_Achievements.Add(csv.id, csv);
				
				strtext = file.ReadLine();
			}
			
			file.Close() ;
			file.Dispose();
			
			return true ;
		}
		catch (System.Exception exc)
		{
			// Rows added before the failing line stay in the dictionary, so a false result can
			// leave a partly filled table.
			Debug.LogError("LoadCSVAchievement load failed");
			Debug.LogError(exc.Message);
			
			file.Close();
			file.Dispose();
			
			return false ;
		}
	}
}
