/*
 * Keeps the player's arena state in one shared instance that is created lazily. UpdateArenaData
 * creates it on the first call, and the constructor builds the rank reward list from the reward
 * table once. Each call then copies the enter-coliseum message fields into that instance.
 * UpdateRankData needs that first call to have happened: while no instance exists it logs an error
 * and returns null. It replaces the top and nearby rank lists only when the message carries them.
 * RankRewardData turns one reward table row into a rank range and a reward item list, and
 * RankInfoData copies one rank entry.
 */
using System.Collections.Generic;
using Proto_JavaNet;
using UnityEngine;
public class ArenaData
{
    #region AllData

    /// <summary>
    /// Shared instance; it stays null until the first UpdateArenaData call and nothing in this
    /// class clears it again.
    /// </summary>
    static ArenaData curArenaData;

    public bool IsOpen { get; private set; }
    public long NextResetTime { get; private set; }

    /// <summary>
    /// 竞技场积分
    /// </summary>
    public int ArenaScores { get; private set; }
    /// <summary>
    /// 我的排名
    /// </summary>
    public int Rank { get; private set; }
    public int RankMax { get; private set; }
    public int PKCount { get; private set; }
    #endregion

    #region constValue
    public int VipLevelFreeForPKBoss
    {
        get { return SettingManager.COLISEUM_VIP_LEVEL; }
    }
    public int CostForPKBoss
    {
        get { return SettingManager.COLISEUN_BOSS_MONEY; }
    }
    public int PKFindTime
    {
        get { return SettingManager.COLISEUM_PK_FIND_TIME; }
    }
    #endregion
    /// <summary>
    /// 前20名
    /// </summary>
    public List<RankInfoData> RandListTop20 { get; set; }
    /// <summary>
    /// 附近排名
    /// </summary>
    public List<RankInfoData> RandListNearMe { get; set; }

    /// <summary>
    /// 排名奖励
    /// </summary>
    public List<RankRewardData> RankRewardList { get; private set; }
    /// <summary>
    /// Static, and reassigned on every UpdateData by looking up the message's hero id in the
    /// player's guild.
    /// </summary>
    public static GameHero ArenaHero
    {
        get;
        set;
    }

    /// <summary>
    /// Private, so instances come only through UpdateArenaData; the reward list is built once here
    /// and later updates do not rebuild it. Null table rows are skipped.
    /// </summary>
    private ArenaData()
    {
        List<RankRewardData> tempList = new List<RankRewardData>();
        foreach (CSVArena_reward_rank t in CSVArena_reward_rank.CSVDataBase_Arena_reward_ranks.Values)
        {
            if (t == null)
            {
                continue;
            }
            RankRewardData b = new RankRewardData(t);
            if (b == null) continue;
            tempList.Add(b);
        }
        RankRewardList = tempList;
    }

    private void UpdateData(S2CEnterColiseum data)
    {
        RankMax = data.highRank;     
        ArenaScores = data.coliseumScores;
        Rank = data.rank;
        IsOpen = data.isOpen;
        NextResetTime = data.time;
        PKCount = data.pkCount;

        // The hero is resolved again on each update, so a changed hero id in a later message
        // replaces ArenaHero.
        int arenaHeroId = data.heroId;
        ArenaHero = GameWorld.MyGuild.GetHeroByRoleId(arenaHeroId);
    }

    public static ArenaData UpdateArenaData(S2CEnterColiseum data)
    {
        if (curArenaData == null)
        {
            curArenaData = new ArenaData();
        }
        curArenaData.UpdateData(data);
        return curArenaData;
    }
    /// <summary>
    /// Returns the same instance that UpdateArenaData returned. A null top20 or nearRank keeps the
    /// previous list instead of clearing it, while an empty one yields an empty list.
    /// </summary>
    public static ArenaData UpdateRankData(S2CEnterColiseumRank data)
    {
        if (curArenaData == null)
        {
            Debug.LogError("UpdateRankData() curArenaData is null!!!");
            return null;
        }
        if (data.top20 != null)
        {
            List<RankInfoData> tmpList = new List<RankInfoData>();
            for (int i = 0; i < data.top20.Count; i++)
            {
                RankInfo dat = data.top20[i];
                tmpList.Add( new RankInfoData(dat));
            }
            curArenaData.RandListTop20 = tmpList;
        }


        if (data.nearRank != null)
        {
            List<RankInfoData> tmpList = new List<RankInfoData>();
            for (int i = 0; i < data.nearRank.Count; i++)
            {
                RankInfo dat = data.nearRank[i];
                tmpList.Add(new RankInfoData(dat));
            }
            curArenaData.RandListNearMe = tmpList;
        }
        return curArenaData;
    }
}

public class RankRewardData
{
    public RankRewardData(CSVArena_reward_rank table)
    {
        if (table == null)
        {
            Debug.LogError("CSVArena_reward_rank table is null!!!!!!!!");
            // A null row is swapped for a default row so the getters below can still read its
            // fields.
            table = new CSVArena_reward_rank();
        }
        this.table = table;
        // Looks up the row with the previous id so StartRangeID can begin just after that row's
        // ranking.
        int preId = table.id - 1;
        preTable = CSVArena_reward_rank.GetArena_reward_rank(preId);
        List<ActorItem> tmplist = new List<ActorItem>();
        // The list always gets three entries, one per item column, whatever values those columns
        // hold.
        tmplist.Add(ActorItem.CreateRewardItem(table.item1, table.amount1));
        tmplist.Add(ActorItem.CreateRewardItem(table.item2, table.amount2));
        tmplist.Add(ActorItem.CreateRewardItem(table.item3, table.amount3));
        RewardItemList = tmplist;
    }
    CSVArena_reward_rank table = null;
    CSVArena_reward_rank preTable = null;
    public int RankID
    {
        get { return table.id; }
    }
    public int StartRangeID
    {
        // Example: if the previous row's ranking is 10 and this row's is 20, the range is 11 to
        // 20; with no previous row the range starts at 1.
        get { return (preTable==null)?1:preTable.ranking + 1; } 
    }
    public int EndRangeID
    {
        get { return table.ranking; }
    }
    public int RewardMoney2
    {
        get { return table.money2; }
    }
    public int RewardMoney3
    {
        get { return table.money3; }
    }
    public int RewardElite
    {
        get { return table.money4; }
    }
    public int RewardHonorScores
    {
        get { return table.money5; }
    }

    public List<ActorItem> RewardItemList { get; private set; }
}

/// <summary>
/// Value copy of one rank entry from the server message; Scroes holds the entry's scores.
/// </summary>
public struct RankInfoData
{
    public RankInfoData(RankInfo data)
    {
        RankId = data.rankId;
        Scroes = data.scores;
        Name = data.name;
        Level = data.level;
        PlayerId = data.playerId;
    }
    public int RankId;
    public int Scroes;
    public string Name;
    public int Level;
    public long PlayerId;
    
}
