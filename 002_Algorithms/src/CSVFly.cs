/*
 * Parses projectile-style rows of sixteen integer columns from a pipe-separated resource into a
 * static dictionary keyed by id, and returns a row by id or null. The string overload loads the
 * TextAsset, and the byte overload skips the header, then builds one object per line until the
 * stream ends. Any bad cell or repeated id stops the load with false, and the rows already added
 * stay in place.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVFly
{
	public int id;
	public int type;
	public int range_id;
	public int groupid;
	public int speed;
	public int speed_add;
	public int hit_type;
	public int last_time;
	public int trace_count;
	public int emitter_type;
	public int interval;
	public int send_cnt;
	public int send_times;
	public int offse_type;
	public int inter_offset;
	public int obj_offset;


	public static Dictionary<long, CSVFly> CSVDataBase_Flys = new Dictionary<long, CSVFly>();

	public static CSVFly GetFly(int id)
	{
		CSVFly data;
		if(CSVDataBase_Flys.TryGetValue(id, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVFly(string strFile)
	{
		// Resources.Load resolves the path relative to a Resources folder. A missing asset or a
		// non-text asset both leave bin null here.
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVFly Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		return LoadCSVFly(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Fly类数据
	public static bool LoadCSVFly(byte[] data)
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
				CSVFly _csvFly = new CSVFly();
				
                // All sixteen columns are read strictly by position, so a column added or moved in
                // the sheet shifts every later field. A non-integer cell makes Convert.ToInt32
                // throw.
                _csvFly.id = System.Convert.ToInt32(values[column++]);
				_csvFly.type = System.Convert.ToInt32(values[column++]);
				_csvFly.range_id = System.Convert.ToInt32(values[column++]);
				_csvFly.groupid = System.Convert.ToInt32(values[column++]);
				_csvFly.speed = System.Convert.ToInt32(values[column++]);
				_csvFly.speed_add = System.Convert.ToInt32(values[column++]);
				_csvFly.hit_type = System.Convert.ToInt32(values[column++]);
				_csvFly.last_time = System.Convert.ToInt32(values[column++]);
				_csvFly.trace_count = System.Convert.ToInt32(values[column++]);
				_csvFly.emitter_type = System.Convert.ToInt32(values[column++]);
				_csvFly.interval = System.Convert.ToInt32(values[column++]);
				_csvFly.send_cnt = System.Convert.ToInt32(values[column++]);
				_csvFly.send_times = System.Convert.ToInt32(values[column++]);
				_csvFly.offse_type = System.Convert.ToInt32(values[column++]);
				_csvFly.inter_offset = System.Convert.ToInt32(values[column++]);
				_csvFly.obj_offset = System.Convert.ToInt32(values[column++]);

				// Only id is the key. Rows that share a groupid or range_id are each stored
				// separately.
				CSVDataBase_Flys.Add(_csvFly.id, _csvFly);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVFly load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
