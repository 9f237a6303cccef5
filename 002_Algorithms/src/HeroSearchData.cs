/*
 * Holds the server's count of free draws and the time left until the next one, set through
 * updateData and read through the properties. isFree is true only while the count is positive. The
 * cost, money-type and description helpers ignore the type argument and return fixed values.
 */
using Proto_JavaNet;

public class HeroSearchData
{
    // oneself data
    private int m_freeCount;						//剩余免费抽卡数量
    private int m_freeTime;						//或许下一次免费抽卡时间剩余 ms
	
	public static HeroSearchData curHeroSearchData;

    public enum heroSearch_type
    {
        none			=0				//默认
        ,Search_once	=1				//抽卡一次
        ,Search_ten      =2				//抽卡十次
    }

    public HeroSearchData()
    {

    }

    public void updateData(int freeCount, int freeTime)
    {
        m_freeCount = freeCount;
        m_freeTime = freeTime;
    }

    public bool isFree()
    {
        // A count of 0 or less means the draw is not free.
        if (m_freeCount > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public int FreeCount
    {
        get { return m_freeCount; }
    }

    public int FreeTime
    {
        get { return m_freeTime; }
    }


    /// <summary>
    /// Gives moneyType_money1 for every position and type.
    /// </summary>
    public e_type_money GetMoneyType(int searchPos, heroSearch_type searchType)
    {
        return e_type_money.moneyType_money1;
    }

    public int GetMoneyCost(int searchPos, heroSearch_type searchType)
    {
        return 10;
    }

    public string GetDesc(int searchPos, heroSearch_type searchType)
    {
		return "区域描述: " + searchPos;
    }
}
