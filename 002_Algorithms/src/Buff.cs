/// <summary>
/// Holds a typed value with a countdown. Update subtracts elapsed time, and Over reports expiry
/// once the time reaches zero or less. GetValue returns the value for a matching type or for the
/// buffType_none wildcard, and 0 otherwise.
/// </summary>
public class Buff
{
	private e_type_buff type;
	private int value;
	private int time;
	public Buff(e_type_buff _type,int _value,int _time)
	{
		type = _type;
		value = _value;
		time = _time;
	}

	public bool Over()
	{
		return time <= 0;
	}

	public void Update(int delta_time)
	{
		time -= delta_time;
	}

	public int GetValue(e_type_buff _type = e_type_buff.buffType_none)
	{
		if (_type == e_type_buff.buffType_none || _type == type)
			return value;
		return 0;
	}

}
