/*
 * Tracks the current treasure hunt in one static instance. DoHuntEnter must come first: it builds
 * a new instance from the enter message, sets the HP of the listed heroes in the player's guild,
 * and makes that instance current. DoHuntUpdateSearchData and DoHuntUpdate then change that
 * instance, and they log an error and return null if no hunt has been entered. GetHuntCaptain
 * looks up the first hero id in the current instance.
 */
using System;
using System.Collections.Generic;
using Proto_JavaNet;


public class MissionHuntData
{
    /// <summary>
    /// Shared by every static method. Only DoHuntEnter replaces it.
    /// </summary>
    private static MissionHuntData curMissionHuntData ;

    public MissionHuntData() { }

    public enum Hunt_Type
    {
        none	=0			//默认的,可能指   请求型探宝,只需要返回花费时间.
        ,cheat	=1			//妖孽类型,客户端将不用处理下面3个参数
        ,boss	=2
    };

    // 针对无论是什么属性的探宝， 下面的返回信息都是存在的
    public int CostMoney1 { get; private set; }				// 操作对应的三种探宝模式的花费
    public Hunt_Type CurHuntType { get; private set; }			// 探宝状态
    public int CurHuntPoint { get; private set; }				// 探宝点 1-8  ,--null表示默认的探宝状态
    public long NextRestTime { get; private set; }			// 下次重置时间, 返回时是间隔多少秒. ,每个时间精确到毫秒

    public int CompleteTaskNum { get; private set; }			// 探宝完成次数
    public int MaxTaskNum {
        // Read from settings on each access, not from the server message.
        get{return SettingManager.HUNT_TASK_MAX_NUM ;}
    }			// 探宝最大次数
	
	
    public List<int> FightHeroIdList { get; private set; }			// 探宝出发战斗的佣兵guid[0]是队长guid
    
	public bool IsComplete {get;private set ;}				// true:探宝完成(服务器推送)


    /// <summary>
    /// Returns null after logging for a missing guild, hunt or list. An empty list returns null
    /// without a log.
    /// </summary>
    public static GameHero GetHuntCaptain()
    {
        if (GameWorld.MyGuild == null)
        {
            UnityEngine.Debug.LogError("GetHuntCaptain() ERROR, myGuild is null!");
            return null;
        }
        if (curMissionHuntData == null)
        {
            UnityEngine.Debug.LogError("GetHuntCaptain() ERROR, curMissionHuntData is null!");
            return null;
        }
        if (curMissionHuntData.FightHeroIdList == null)
        {
            UnityEngine.Debug.LogError("GetHuntCaptain() ERROR, FightHeroIdList is null!");
            return null;
        }
        if (curMissionHuntData.FightHeroIdList.Count <= 0)
        {
            return null ;
        }
        // Index 0 holds the captain.
        return GameWorld.MyGuild.GetHeroByRoleId(curMissionHuntData.FightHeroIdList[0]);
    }


    void UpdatePointData(HuntingPointInfo data)
    {
        this.CostMoney1 = data.money;
        this.CurHuntType = (Hunt_Type) data.huntType;
        this.CurHuntPoint = data.huntPoint;
    }

    public static MissionHuntData DoHuntEnter(S2CEnterHunting data)
    {
        MissionHuntData tempData = new MissionHuntData();
        tempData.CompleteTaskNum = data.taskNum;
        // For example, resetTime 3600 gives now plus 3,600,000 ms. Using 1000L makes this a long
        // multiplication, so large second counts do not overflow int.
        tempData.NextRestTime = Utility.CurrentTimeMillis + data.resetTime * 1000L;

        // Stores the message's list itself.
        tempData.FightHeroIdList = data.heroIds ;

        // Null entries and hero ids not found in the guild are skipped. The others get the HP
        // reported by the server.
        for (int i = 0; i < data.heroHp.Count; i++)
        {
            HeroHp heroHp = data.heroHp[i];
            if( heroHp == null )
                continue;
            GameHero heroInfo = GameWorld.MyGuild.GetHeroByRoleId(heroHp.heroId);
            if (heroInfo == null)
                continue;
            heroInfo.CurHP = heroHp.heroHp;
        }

        tempData.UpdatePointData(data.huntingPointInfo);


        // Set as current only after all fields are filled in.
        curMissionHuntData = tempData;
        return tempData;
    }

    public static MissionHuntData DoHuntUpdateSearchData(S2CProbeHunting data)
    {
        if (curMissionHuntData == null)
        {
            UnityEngine.Debug.LogError("DoHuntUpdateSearchData() curMissionHuntData is null!!!!!!!!!!");
            return null;
        }
        // Only cost, hunt type and hunt point change here. Task count, reset time and heroes stay
        // the same.
        curMissionHuntData.UpdatePointData(data.huntingPointInfo);
        return curMissionHuntData;
    }

    public static MissionHuntData DoHuntUpdate(S2CHuntUpdate data)
    {
        if (curMissionHuntData == null)
        {
            UnityEngine.Debug.LogError("DoHuntUpdate() curMissionHuntData is null!!!!!!!!!!");
            return null;
        }
        curMissionHuntData.CompleteTaskNum = data.taskNum;
		// Set from the server's isFinish flag. Nothing else in this code sets it.
		curMissionHuntData.IsComplete = data.isFinish ;

        return curMissionHuntData;
    }
}
