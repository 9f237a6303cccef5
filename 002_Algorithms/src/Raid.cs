/*
 * Wraps each non-null CSVMission row in a Raid and keeps them in a static list built by
 * InitRaidList; each static lookup and difficulty check scans that list. Server progress arrives
 * through update from a TaskObj, while the table properties read straight from the row.
 * CheckCondition evaluates one opening condition against the guild, other raids or achievements,
 * and GetConditionInfo reports only the unmet ones. InitRaidList must run before any lookup, and
 * update before the progress-based checks give meaningful answers.
 */
using System.Collections.Generic;
using System.Text;
using Proto_JavaNet;

/// <summary>
/// 任务关卡（mission表一行 + 服务器下发的完成情况）
/// </summary>
public class Raid
{
    public static bool IsOpenJumpScoreUI = false;//是否打开评分界面
    public static bool IsNewAIGain = false;//是否新获得了战友

    /// <summary>
    /// Shared by all static lookups and rebuilt by InitRaidList; GetAllRaidList returns this same
    /// instance, so changes made through it affect every lookup.
    /// </summary>
    static List<Raid> allRaidList = new List<Raid>();

    private CSVMission raidTable;

    private Raid(CSVMission table)
    {
        raidTable = table;
    }

    public static void InitRaidList()
    {
        // Cleared first so a repeated call does not duplicate raids; progress set by earlier
        // update calls is lost, because new Raid objects replace the old ones.
        allRaidList.Clear();
        foreach (CSVMission data in CSVMission.CSVDataBase_Missions.Values)
        {
            if (data == null)
                continue;
            allRaidList.Add(new Raid(data));
        }
    }

    public static List<Raid> GetAllRaidList()
    {
        return allRaidList;
    }

    public static Raid GetRaidByID(int raidID)
    {
        // Linear scan that returns the first raid whose table pointsid equals raidID, or null when
        // none matches or the list is still empty.
        for (int i = 0; i < allRaidList.Count; i++)
        {
            if (allRaidList[i].RaidID == raidID)
            {
                return allRaidList[i];
            }
        }
        return null;
    }

    //该难度下有可接而未完成的关卡
    public static bool isRaidDiffCanAccept(e_type_RaidDifficulty difficulty)
    {
        for (int i = 0; i < allRaidList.Count; i++)
        {
            Raid raid = allRaidList[i];
            // Depends on update having set isCanAccepted; before any update every raid reads false
            // here and the method returns false.
            if (raid.RaidDifficulty == difficulty && raid.isCanAccepted && !raid.isComplete)
            {
                return true;
            }
        }
        return false;
    }

    //该难度下的关卡都已完成
    public static bool isRaidDiffClear(e_type_RaidDifficulty difficulty)
    {
        bool hasRaid = false;
        for (int i = 0; i < allRaidList.Count; i++)
        {
            Raid raid = allRaidList[i];
            if (raid.RaidDifficulty != difficulty)
                continue;
            // Any incomplete raid of this difficulty ends the scan with false.
            if (!raid.isComplete)
                return false;
            hasRaid = true;
        }
        // hasRaid stays false when the difficulty has no raids, so an empty difficulty is not
        // reported as cleared; three raids that each have AllFinishCount 1 give true.
        return hasRaid;
    }

    #region 服务器数据

    public int CompleteCount { get; set; }//今日完成次数
    public int AllFinishCount { get; set; }//累计完成次数
    public bool isCanAccepted { get; set; }
    public int Score { get; set; }//最高分
    public e_type_RaidRating Rating { get; set; }//最高评级

    public void update(TaskObj data)
    {
        CompleteCount = data.finishedTimes;
        AllFinishCount = data.allFinishedTimes;
        isCanAccepted = data.isCanAccepted;
        Score = data.maxPoint;
        // The integer is cast with no range check, so whatever number the server sends is stored
        // as the rating.
        Rating = (e_type_RaidRating)data.maxRating;
    }

    public bool isComplete
    {
        // Uses the lifetime count, so a raid finished on an earlier day stays complete even when
        // today's CompleteCount is 0.
        get { return AllFinishCount > 0; }
    }

    #endregion

    #region 表数据

    public CSVMission RaidTable { get { return raidTable; } }
    public int RaidID { get { return raidTable.pointsid; } }
    public string RaidName { get { return raidTable.strname; } }
    public string RaidDesc { get { return raidTable.strdesc; } }
    public string RaidTips { get { return raidTable.strtips; } }
    public string RaidTargetDesc { get { return raidTable.strtaget; } }
    public int ReqManual { get { return raidTable.req_manual; } }
    public e_type_RaidDifficulty RaidDifficulty { get { return (e_type_RaidDifficulty)raidTable.difficulty; } }
    public int Icon { get { return raidTable.icon; } }
    public int MapID { get { return raidTable.map; } }
    public int LimitTime { get { return raidTable.limit; } }//秒
    public int MaxCount { get { return raidTable.total_times; } }
    public int SortID { get { return raidTable.orderid; } }

    public List<ActorItem> RewardItemList_Show
    {
        get
        {
            List<ActorItem> list = new List<ActorItem>();
            // Example: showitems {101, 205, 0}, items {205, 300, 0}, amounts {5, 2, 0} give 101 x1
            // and 205 x5; the zero slot is skipped.
            int[] items = { raidTable.showitem1, raidTable.showitem2, raidTable.showitem3 };
            // 奖励的数量取自同一物品的item/amount栏；不在其中的展示物品为1个
            int[] rewards = { raidTable.item1, raidTable.item2, raidTable.item3 };
            int[] amounts = { raidTable.amount1, raidTable.amount2, raidTable.amount3 };
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i] > 0)
                {
                    // IndexOf finds the first reward slot holding that id; -1 means the shown item
                    // is not a reward, so its amount is 1.
                    int reward = System.Array.IndexOf(rewards, items[i]);
                    list.Add(ActorItem.CreateRewardItem(items[i], reward < 0 ? 1 : amounts[reward]));
                }
            }
            return list;
        }
    }

    #endregion

    #region 开启条件

    //条件类型, 条件对象, 需要的数量
    public bool CheckCondition(int type, int data, int count)
    {
        // Read once up front for the guild-based cases below; it is fetched even for cases that
        // never use it.
        GameGuild guild = GameWorld.MyGuild;
        switch ((e_type_Condition_Raid)type)
        {
            case e_type_Condition_Raid.None:
                return true;
            case e_type_Condition_Raid.Raid_Complete:
                {
                    Raid raid = GetRaidByID(data);
                    // Uses the lifetime finish count, so count 2 needs the other raid finished at
                    // least twice; an unknown id fails.
                    return raid != null && raid.AllFinishCount >= count;
                }
            case e_type_Condition_Raid.Achie_Complete:
                {
                    Achievement achi = Achievement.GetAchiByID(data);
                    return achi != null && (achi.isComplete || achi.isReceiveReward);
                }
            case e_type_Condition_Raid.Guild_Level:
                return guild.Level >= count;
            case e_type_Condition_Raid.Hero_Count:
                return guild.GetAllHeroList().Count >= count;
            case e_type_Condition_Raid.Quality_Hero_Count:
                {
                    //n=1S 2A 3B 4C 5D
                    e_type_heroGrade grade = (e_type_heroGrade)(5 - data);
                    int num = 0;
                    foreach (GameHero hero in guild.GetAllHeroList())
                    {
                        // Example: data 2 makes grade 3, so heroes whose Grade is 3 or above are
                        // counted.
                        if (hero.Grade >= grade)
                            num++;
                    }
                    return num >= count;
                }
            case e_type_Condition_Raid.Hero_FightValue:
                {
                    int fightValue = 0;
                    foreach (GameHero hero in guild.GetBattleHeroArray())
                    {
                        // Empty battle slots are null and skipped; the summed combat amounts must
                        // reach count.
                        if (hero != null)
                            fightValue += hero.GetCombatAmount();
                    }
                    return fightValue >= count;
                }
            case e_type_Condition_Raid.VIP_Level:
                return guild.VIPLevel >= count;
            case e_type_Condition_Raid.Point_Rating:
                {
                    //评级 1,2,3,4,5对应D,C,B,A,S
                    Raid raid = GetRaidByID(data);
                    // Rating is zero-based, hence the +1: Rating 3 becomes 4 and satisfies count 4
                    // but not 5; an incomplete raid fails whatever its Rating.
                    return raid != null && raid.isComplete && (int)raid.Rating + 1 >= count;
                }
            case e_type_Condition_Raid.Reqitem_Amount:
                return guild.GetItemCount(data) >= count;
            default:
                //国家等级、官阶：未加入国家
                return false;
        }
    }

    //未满足的开启条件
    public string GetConditionInfo()
    {
        StringBuilder sb = new StringBuilder();
        // Only the type2 and type3 conditions are listed; each unmet one adds a line, and when
        // both are met the result is an empty string.
        AppendCondition(sb, raidTable.req_type2, raidTable.req_data2, raidTable.req_count2);
        AppendCondition(sb, raidTable.req_type3, raidTable.req_data3, raidTable.req_count3);
        return sb.ToString();
    }

    private void AppendCondition(StringBuilder sb, int type, int data, int count)
    {
        // Met conditions add nothing, so the output lists only what is still missing.
        if (CheckCondition(type, data, count))
        {
            return;
        }
        switch ((e_type_Condition_Raid)type)
        {
            case e_type_Condition_Raid.Raid_Complete:
                {
                    Raid raid = GetRaidByID(data);
                    // Falls back to the raw id when the raid is not in the list.
                    sb.AppendLine("完成关卡:" + (raid == null ? data.ToString() : raid.RaidName));
                }
                break;
            case e_type_Condition_Raid.Reqitem_Amount:
                // A reward item is built only to get the display name; the line reads the name,
                // then x and the count.
                sb.AppendLine("需要物品:" + ActorItem.CreateRewardItem(data, count).GetName() + " x" + count);
                break;
            default:
                // Other types print the enum name, or the number for an undefined value, followed
                // by the required count.
                sb.AppendLine((e_type_Condition_Raid)type + ":" + count);
                break;
        }
    }

    public string GetInfo()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine(RaidName);
        sb.AppendLine(RaidDesc);
        sb.AppendLine(RaidTargetDesc);
        // Today's completions over the table's total_times, for example 2/5.
        sb.AppendLine(CompleteCount + "/" + MaxCount);
        return sb.ToString();
    }

    #endregion
}
