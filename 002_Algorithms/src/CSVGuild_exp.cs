/*
 * Loads guild level rows from a pipe-separated resource into a static dictionary, and returns one
 * by level. The rows are keyed by the guillevel column rather than by id. The byte overload parses
 * six integer columns and one text column per line after the header.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVGuild_exp
{
	public int id;
	public int guillevel;
	public int exp;
	public int manual;
	public int rewarmual;
	public int skillmount;
	public string strdesc;


	public static Dictionary<long, CSVGuild_exp> CSVDataBase_Guild_exps = new Dictionary<long, CSVGuild_exp>();

	/// <summary>
	/// The parameter is matched against guillevel, because that is the key the loader uses. Passing
	/// a row's id column finds nothing unless the two happen to match.
	/// </summary>
	public static CSVGuild_exp GetGuild_exp(int id)
	{
		CSVGuild_exp data;
		if(CSVDataBase_Guild_exps.TryGetValue(id, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVGuild_exp(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVGuild_exp Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVGuild_exp(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Guild_exp类数据
	public static bool LoadCSVGuild_exp(byte[] data)
	{
		MemoryStream stream = new MemoryStream(data);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			string line = reader.ReadLine();
			line = reader.ReadLine();
			while (line != null)
			{
				string[] values = line.Trim().Split('|');
				//define the column number
				int column = 0;
				CSVGuild_exp _csvGuild_exp = new CSVGuild_exp();
				
                _csvGuild_exp.id = System.Convert.ToInt32(values[column++]);
				_csvGuild_exp.guillevel = System.Convert.ToInt32(values[column++]);
				_csvGuild_exp.exp = System.Convert.ToInt32(values[column++]);
				_csvGuild_exp.manual = System.Convert.ToInt32(values[column++]);
				_csvGuild_exp.rewarmual = System.Convert.ToInt32(values[column++]);
				_csvGuild_exp.skillmount = System.Convert.ToInt32(values[column++]);
				// The last column is kept as text, trimmed on its own, and not parsed as a number.
				_csvGuild_exp.strdesc = values[column++].Trim();

				// Two rows with the same guillevel make Add throw, even when their ids differ.
				CSVDataBase_Guild_exps.Add(_csvGuild_exp.guillevel, _csvGuild_exp);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVGuild_exp load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
