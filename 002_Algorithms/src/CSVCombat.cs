/*
 * Parses a pipe-separated table of three integer columns into CSVCombat rows stored in a static
 * dictionary keyed by id. The resource overload of LoadCSVCombat resolves a Unity text asset and
 * delegates to the byte overload, which does the parsing. GetCombat then looks rows up by id and
 * returns null on a miss.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class CSVCombat
{
	public int id;
	public int attribute;
	public int value;
	  
	/// <summary>
	/// 战斗类型
	/// </summary>
	public CSVCombat()
	{
	}
   
	public static Dictionary<long, CSVCombat> CSVDataBase_Combats = new Dictionary<long, CSVCombat>();
	
	public static CSVCombat GetCombat(int id)
	{       
		CSVCombat vo;
		if(CSVDataBase_Combats.TryGetValue(id, out vo))
		{
			return vo;
		}
		return null;   
	}
	
	public static bool LoadCSVCombat(string strFile)
	{
		TextAsset text = (TextAsset)Resources.Load(strFile);
		if(text == null)
		{            
			Debug.LogError("LoadCSVCombat Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVCombat(Encoding.UTF8.GetBytes(text.text));
	}
   
	public static bool LoadCSVCombat(byte[] data)
	{    
		MemoryStream m = new MemoryStream(data); 
		StreamReader reader = null;
		try
		{       
			reader = new StreamReader(m, System.Text.Encoding.UTF8);
			// The header line is dropped without checking its content. Only the lines after it are
			// parsed.
			reader.ReadLine();
            //id|属性|百分比值|
            //int|int|int|
			string line = reader.ReadLine();
			while (line != null)
			{
				string[] vecLine = line.Trim().Split('|');
				int index = 0;
				CSVCombat item = new CSVCombat();
                    item.id = System.Convert.ToInt32(vecLine[index++]);
                    item.attribute = System.Convert.ToInt32(vecLine[index++]);
                    // Non-numeric or empty fields make ToInt32 throw FormatException. The catch
                    // below logs the message and returns false rather than rethrowing.
                    item.value = System.Convert.ToInt32(vecLine[index++]);
				CSVDataBase_Combats.Add(item.id, item);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();
		}
		catch (Exception e)
		{
			Debug.LogError("LoadCSVCombat load failed");
			Debug.LogError(e.Message);
			reader.Close();
			reader.Dispose();
			return false;		
		}
		return true;
	}
	
	
}
