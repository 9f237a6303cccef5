using System;
using System.Collections;
using UnityEngine;


/// <summary>
/// 跟据服务器全局时间和本地时间计算时区差 将本地时间转化成服务器时间
/// 不同的设备的时钟偏差差别很大 有的设备的时钟偏差超过10 分钟 从而导致了 利用本地时间控制 每日抽奖 和 签到 等功能有同服务器同步差异
/// 有些完全是靠本地时间来控制的 为了能够做到统一 所以创建这个类 可以直接取到服务器时间在这里做个统一获取
/// 这样的做主要还是从安全性来考虑的 因为每日抽奖 和 签到 等功能安全性较低 如果本地时间修改 各个设备的每日刷新时间就修改了 容易被会刷奖励
/// </summary>
public class FServerTime
{
	private static readonly DateTime time197011 = new DateTime(1970,1,1);
	float m_fTickTime = -1f;

	public FServerTime()
	{
		clear();
	}
	/// <summary>
	/// 清除已有数据
	/// </summary>
	public void clear()
	{
		m_lLocalTimeAdjust = 0;
		m_lServerTicks = 0;
		m_lNetWorkDeltaTicks = 0;
		m_nGetServerTimeCountRemain = 5;
		m_DeltaArray.Clear();
		m_fTickTime = -1f;
	}

	/// <summary>
	/// 获得服务器时间
	/// </summary>
	/// <returns></returns>
	public DateTime GetServerTime()
	{
		return new DateTime(GetServerTimeTicks());
	}

	public DateTime GetServerTimeChina(){
		double utcOffset = 8;
		try{
			utcOffset = 8;
		}
		catch(Exception e){
			Debug.LogError(e.StackTrace);
		}
		
		 return GetServerTime().AddHours(utcOffset);
   }

	/// <summary>
	/// 获得服务器返回的时间 这个是根据请求服务器端时间个计算出来的时间
	/// </summary>
	/// <returns></returns>
	public long GetServerTimeTicks()
	{
		return DateTime.UtcNow.Ticks - m_lLocalTimeAdjust + m_lServerTicks + m_lNetWorkDeltaTicks;
	}

	public long GetServerTimeTicks1970()
	{
		return GetServerTimeTicks() - time197011.Ticks;
	}

	/// <summary>
	/// 设置服务器时间(毫秒)
	/// </summary>
	/// <param name="time"></param>
	public void SetServerTimeMills(long time)
	{
		if (m_lServerTicks == 0)
		{
			m_lLocalTimeAdjust = DateTime.UtcNow.Ticks;
			m_lServerTicks = time * TimeSpan.TicksPerMillisecond + time197011.Ticks;
		}
	}

	public void Update()
	{
		if (m_fTickTime >= 0f)
		{
			m_fTickTime -= Time.deltaTime;
			if (m_fTickTime <= 0f)
			{			
			}
		}
	}

	public long NetWorkDeltaMills
	{
		get
		{
			return m_lNetWorkDeltaTicks / TimeSpan.TicksPerMillisecond;
		}
	}
	
	private long m_lNetWorkDeltaTicks = 0;
	/// <summary>
	/// 同步服务器时间时的本地时间
	/// </summary>
	private long m_lLocalTimeAdjust = 0;
	/// <summary>
	/// 同步时的服务器时间
	/// </summary>
	private long m_lServerTicks = 0;
	private int  m_nGetServerTimeCountRemain = 5;
	private ArrayList m_DeltaArray = new ArrayList(5);

}
