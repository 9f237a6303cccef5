/*
 * Loads grouped placement rows (position, size, radius, angle, amount) from a pipe-separated
 * resource into a static dictionary, and fetches one row by its id. The byte overload skips the
 * header line and parses ten integer columns per line.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVFly_group
{
	public int id;
	public int groupid;
	public int type;
	public int x;
	public int y;
	public int width;
	public int height;
	public int radius;
	public int angle;
	public int amount;


	/// <summary>
	/// Keyed by id, not by groupid. Several rows may share a groupid, but this class offers no
	/// lookup by group.
	/// </summary>
	public static Dictionary<long, CSVFly_group> CSVDataBase_Fly_groups = new Dictionary<long, CSVFly_group>();

	public static CSVFly_group GetFly_group(int id)
	{
		CSVFly_group data;
		if(CSVDataBase_Fly_groups.TryGetValue(id, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVFly_group(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVFly_group Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVFly_group(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Fly_group类数据
	public static bool LoadCSVFly_group(byte[] data)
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
				CSVFly_group _csvFly_group = new CSVFly_group();
				
                // The ten columns are taken in fixed order. For example, 3|1|0|10|20|50|40|0|90|4
                // sets x=10, y=20, width=50, height=40, angle=90 and amount=4.
                _csvFly_group.id = System.Convert.ToInt32(values[column++]);
				_csvFly_group.groupid = System.Convert.ToInt32(values[column++]);
				_csvFly_group.type = System.Convert.ToInt32(values[column++]);
				_csvFly_group.x = System.Convert.ToInt32(values[column++]);
				_csvFly_group.y = System.Convert.ToInt32(values[column++]);
				_csvFly_group.width = System.Convert.ToInt32(values[column++]);
				_csvFly_group.height = System.Convert.ToInt32(values[column++]);
				_csvFly_group.radius = System.Convert.ToInt32(values[column++]);
				_csvFly_group.angle = System.Convert.ToInt32(values[column++]);
				_csvFly_group.amount = System.Convert.ToInt32(values[column++]);

				// A repeated id throws here and fails the load after the earlier rows were already
				// stored.
				CSVDataBase_Fly_groups.Add(_csvFly_group.id, _csvFly_group);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVFly_group load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
