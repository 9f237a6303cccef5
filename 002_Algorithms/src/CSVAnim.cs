/*
 * Loads a table of per-model action data and keys it by a pair instead of by id. Each line after
 * the header is stored under CSVLoader.GetTwoKey(model_id, anim_id). GetAnim rebuilds the key the
 * same way from its two arguments, so a lookup must pass the model id and the action id, in that
 * order.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using System.Text;


public class CSVAnim
{
	 //编号
	public int id;
	 //模型id
	public int model_id;
	 //动作id
	public int anim_id;
	 //命中范围
	public string strhit_ranges;
	 //默认攻击范围
	public string stratk_ranges_defaut;


	static public Dictionary<long, CSVAnim> CSVDataBase_Anims = new Dictionary<long, CSVAnim>() ;
	
	/// <summary>
	/// The id argument goes where the loader puts model_id, and level goes where it puts anim_id. A
	/// row is therefore found by those two columns, not by its own id column.
	/// </summary>
	static public CSVAnim GetAnim(int id, int level)
	{
		long keytwo = CSVLoader.GetTwoKey(id, level);
	
		CSVAnim retcsv ;
		if (CSVDataBase_Anims.TryGetValue( keytwo, out retcsv ))
			return retcsv ;
		
		return null ;
	}
	static public bool LoadCSVAnim(string strFile)
	{
		TextAsset txASset = Resources.Load(strFile) as TextAsset ;
		if (txASset == null)
		{
			Debug.LogError( "LoadCSVAnim Resources.Load(strFile) is null, strFile == " + strFile ) ;
			return false;
		}
		
		return LoadCSVAnim(Encoding.UTF8.GetBytes(txASset.text)) ;
	}
	
	static public bool LoadCSVAnim(byte[] data)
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
				string[] strrqq = strtext.Trim().Split('|');
				int value_index = 0 ;
				
				CSVAnim csv = new CSVAnim();
				
				csv.id = Convert.ToInt32(strrqq[value_index++]);
				csv.model_id = Convert.ToInt32(strrqq[value_index++]);
				csv.anim_id = Convert.ToInt32(strrqq[value_index++]);
				// The two range columns are kept as trimmed text and not parsed here.
				csv.strhit_ranges = strrqq[value_index++].Trim();
				csv.stratk_ranges_defaut = strrqq[value_index++].Trim();
				

				// The id column is parsed but unused as a key. Two rows with the same (model_id,
				// anim_id) pair make Add throw and the load return false.
				CSVDataBase_Anims.Add(CSVLoader.GetTwoKey(csv.model_id,csv.anim_id), csv);
				
				strtext = file.ReadLine();
			}
			
			file.Close() ;
			file.Dispose();
			
			return true ;
		}
		catch (System.Exception exc)
		{
			// Rows parsed before the failure stay in the dictionary.
			Debug.LogError("LoadCSVAnim load failed");
			Debug.LogError(exc.Message);
			
			file.Close();
			file.Dispose();
			
			return false ;
		}
	}
}
