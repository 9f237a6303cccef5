/*
 * Loads a thirteen-column ranking reward table into a static dictionary keyed by id. The header
 * line is discarded, and each later line is split on '|' and parsed entirely as integers in
 * declaration order. GetArena_reward_rank returns the row for an id, or null if it is absent.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using System.Text;


public class CSVArena_reward_rank
{
	 //编号
	public int id;
	 //类型
	public int type;
	 //名次
	public int ranking;
	 //大奖
	public int item1;
	 //数量
	public int amount1;
	 //纪念品
	public int item2;
	 //数量
	public int amount2;
	 //资源
	public int item3;
	 //数量
	public int amount3;
	 //钻石
	public int money2;
	 //荣耀币
	public int money3;
	 //公会币
	public int money4;
	 //剧情币
	public int money5;


	/// <summary>
	/// The loader only adds entries, so loading twice with the same rows fails on the first
	/// repeated id.
	/// </summary>
	static public Dictionary<long, CSVArena_reward_rank> CSVDataBase_Arena_reward_ranks = new Dictionary<long, CSVArena_reward_rank>() ;
	
	static public CSVArena_reward_rank GetArena_reward_rank(int id)
	{
		CSVArena_reward_rank retcsv ;
		if (CSVDataBase_Arena_reward_ranks.TryGetValue( id, out retcsv ))
			return retcsv ;
		
		return null ;
	}
	static public bool LoadCSVArena_reward_rank(string strFile)
	{
		TextAsset txASset = Resources.Load(strFile) as TextAsset ;
		if (txASset == null)
		{
			Debug.LogError( "LoadCSVArena_reward_rank Resources.Load(strFile) is null, strFile == " + strFile ) ;
			return false;
		}
		
		return LoadCSVArena_reward_rank(Encoding.UTF8.GetBytes(txASset.text)) ;
	}
	
	static public bool LoadCSVArena_reward_rank(byte[] data)
	{
		Stream fileStream = new MemoryStream(data);
		StreamReader file = null;
		
		try
		{
			file = new StreamReader(fileStream, Encoding.UTF8);

			file.ReadLine();
			string strtext = file.ReadLine();
			while (strtext != null)
			{
				// A blank line splits to one empty field and fails at the id column. A row with
				// fewer than 13 fields throws IndexOutOfRangeException.
				string[] strrqq = strtext.Trim().Split('|');
				int value_index = 0 ;
				
				CSVArena_reward_rank csv = new CSVArena_reward_rank();
				
				csv.id = Convert.ToInt32(strrqq[value_index++]);
				csv.type = Convert.ToInt32(strrqq[value_index++]);
				csv.ranking = Convert.ToInt32(strrqq[value_index++]);
				// Items come as three (item, amount) pairs in columns 3 to 8, each item column
				// directly followed by its count.
				csv.item1 = Convert.ToInt32(strrqq[value_index++]);
				csv.amount1 = Convert.ToInt32(strrqq[value_index++]);
				csv.item2 = Convert.ToInt32(strrqq[value_index++]);
				csv.amount2 = Convert.ToInt32(strrqq[value_index++]);
				csv.item3 = Convert.ToInt32(strrqq[value_index++]);
				csv.amount3 = Convert.ToInt32(strrqq[value_index++]);
				// The currency columns start at money2, because this table has no money1 column.
				csv.money2 = Convert.ToInt32(strrqq[value_index++]);
				csv.money3 = Convert.ToInt32(strrqq[value_index++]);
				csv.money4 = Convert.ToInt32(strrqq[value_index++]);
				csv.money5 = Convert.ToInt32(strrqq[value_index++]);
				

				// Keyed by id, not by type or ranking. Two rows with the same id throw here and
				// the load returns false.
				CSVDataBase_Arena_reward_ranks.Add(csv.id, csv);
				
				strtext = file.ReadLine();
			}
			
			file.Close() ;
			file.Dispose();
			
			return true ;
		}
		catch (System.Exception exc)
		{
			// Rows added before the failure are kept.
			Debug.LogError("LoadCSVArena_reward_rank load failed");
			Debug.LogError(exc.Message);
			
			file.Close();
			file.Dispose();
			
			return false ;
		}
	}
}
