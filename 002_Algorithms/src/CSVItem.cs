/*
 * Reads the item table from a '|'-separated text resource into a static dictionary keyed by id,
 * and returns items by id. The string overload loads the asset and passes its UTF-8 bytes on. The
 * byte overload skips the header, converts 31 cells per line by position into one object (two of
 * them text, the rest integers) and adds it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


public class CSVItem
{
	public int id;
	public int type;
	public string strname;
	public string strinfo;
	public int price;
	public int icon;
	public int bagicon;
	public int level;
	public int degree;
	public int grade;
	public int attachcount;
	public int maxstar;
	public int stacknum;
	public int decom_type;
	public int sort_type;
	public int power1;
	public int powerValue1;
	public int power2;
	public int powerValue2;
	public int bindPower1;
	public int bindPowerValue1;
	public int bindPower2;
	public int bindPowerValue2;
	public int attrtype;
	public int d100_attrvalue;
	public int d100_upvalue;
	public int dmgtype;
	public int dmgper;
	public int deftype;
	public int defper;
	public int job;


	public static Dictionary<long, CSVItem> CSVDataBase_Items = new Dictionary<long, CSVItem>();

	public static CSVItem GetItem(int id)
	{
		CSVItem data;
		// The int id widens to the long key, and an unknown id returns null.
		if(CSVDataBase_Items.TryGetValue(id, out data))
		{
			return data;
		}
		else
		{
			return null;
		}
		
	}
	
	public static bool LoadCSVItem(string strFile)
	{
		TextAsset bin = Resources.Load(strFile) as TextAsset;
		if(bin == null)
		{
			Debug.LogError("LoadCSVItem Resources.Load(strFile) is null, strFile == " + strFile);
			return false;
		}
		// The asset text is turned back into UTF-8 bytes so both overloads share one parser.
		return LoadCSVItem(System.Text.Encoding.UTF8.GetBytes(bin.text));
	}
	
	//加载Item类数据
	public static bool LoadCSVItem(byte[] data)
	{
		MemoryStream stream = new MemoryStream(data);
		StreamReader reader = null;
		try
		{
			reader = new StreamReader(stream, System.Text.Encoding.UTF8);
			//id|类型|名称|描述|售价|图标|包裹图标|等级|星级|品阶|镶嵌上限|强化上限|堆叠数|分解类型|排序类型|增益1|增益值1|增益2|增益值2|绑定增益1|绑定增益值1|绑定增益2|绑定增益值2|强化属性|强化基础值|强化成长值|伤害加成类型|伤害加成|防御加成类型|防御加成|职业|
			string line = reader.ReadLine();
			line = reader.ReadLine();
			while (line != null)
			{
				// '|' is the only separator, so a name or description containing it would shift
				// every later column and most likely fail the integer conversions.
				string[] values = line.Trim().Split('|');
				//define the column number
				int column = 0;
				CSVItem _csvItem = new CSVItem();
				
				// The 31 cells bind to fields purely by position. Inserting a column in the table
				// needs a matching line at the same place in this list.
				_csvItem.id = System.Convert.ToInt32(values[column++]);
				_csvItem.type = System.Convert.ToInt32(values[column++]);
				// Text cells are trimmed explicitly, while numeric cells need no trim because
				// Convert.ToInt32 accepts surrounding spaces.
				_csvItem.strname = values[column++].Trim();
				_csvItem.strinfo = values[column++].Trim();
				_csvItem.price = System.Convert.ToInt32(values[column++]);
				_csvItem.icon = System.Convert.ToInt32(values[column++]);
				_csvItem.bagicon = System.Convert.ToInt32(values[column++]);
				_csvItem.level = System.Convert.ToInt32(values[column++]);
				_csvItem.degree = System.Convert.ToInt32(values[column++]);
				_csvItem.grade = System.Convert.ToInt32(values[column++]);
				_csvItem.attachcount = System.Convert.ToInt32(values[column++]);
				_csvItem.maxstar = System.Convert.ToInt32(values[column++]);
				_csvItem.stacknum = System.Convert.ToInt32(values[column++]);
				_csvItem.decom_type = System.Convert.ToInt32(values[column++]);
				_csvItem.sort_type = System.Convert.ToInt32(values[column++]);
				_csvItem.power1 = System.Convert.ToInt32(values[column++]);
				_csvItem.powerValue1 = System.Convert.ToInt32(values[column++]);
				_csvItem.power2 = System.Convert.ToInt32(values[column++]);
				_csvItem.powerValue2 = System.Convert.ToInt32(values[column++]);
				_csvItem.bindPower1 = System.Convert.ToInt32(values[column++]);
				_csvItem.bindPowerValue1 = System.Convert.ToInt32(values[column++]);
				_csvItem.bindPower2 = System.Convert.ToInt32(values[column++]);
				_csvItem.bindPowerValue2 = System.Convert.ToInt32(values[column++]);
				_csvItem.attrtype = System.Convert.ToInt32(values[column++]);
				_csvItem.d100_attrvalue = System.Convert.ToInt32(values[column++]);
				_csvItem.d100_upvalue = System.Convert.ToInt32(values[column++]);
				_csvItem.dmgtype = System.Convert.ToInt32(values[column++]);
				_csvItem.dmgper = System.Convert.ToInt32(values[column++]);
				_csvItem.deftype = System.Convert.ToInt32(values[column++]);
				_csvItem.defper = System.Convert.ToInt32(values[column++]);
				_csvItem.job = System.Convert.ToInt32(values[column++]);

				// A duplicate id makes Add throw, so the load returns false, and items added
				// before it stay in the dictionary.
				CSVDataBase_Items.Add(_csvItem.id, _csvItem);
				line = reader.ReadLine();
			}
			reader.Close();
			reader.Dispose();

			
			return true;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("LoadCSVItem load failed");
			Debug.LogError(ex.Message);
			
			reader.Close();
			reader.Dispose();
			return false;
		}
		
	}
}
