/*
 * Combines one activity table row (CSVActivity) with the status and progress reported by the
 * server. CreateActivity builds an instance and updateData fills the dynamic state. A static show
 * list can be installed, read back and searched by ID. Beyond the usual reward properties,
 * GetRewardInfo formats the activity's date range, its daily time window and its reset period into
 * one text block with inline color markup.
 */
using System.Collections.Generic;
using System.Text;

// 活动
public class Activity
{
    /// <summary>
    /// updateData casts the server's status integer to this enum, so the member order must stay 0,
    /// 1, 2 as the protocol numbers them.
    /// </summary>
    private enum activity_status
    {
        not_complete,  // 未完成
        complete,      // 已完成
        reciveReward,  // 领取奖励
    }
    /// <summary>
    /// The private constructor forces creation through CreateActivity, which guarantees
    /// tableActivity is set.
    /// </summary>
    private Activity() { }

    /// <summary>
    /// All table-backed getters dereference this row without checking for null.
    /// </summary>
    private CSVActivity tableActivity;

    // dynamic
    private activity_status _status;
    private int _completeValue;

    #region dataProc
    /// <summary>
    /// This list is shared by all Activity instances. GetActivityShowList hands out the same
    /// reference, so a caller that edits it changes what GetActivityByID searches.
    /// </summary>
    static List<Activity> curShowActivityList = new List<Activity>();
    public static Activity CreateActivity(int activityID)
    {
        Activity ret = new Activity();
        ret.tableActivity = CSVActivity.GetActivity(activityID);
        // An unknown activity ID falls back to an empty table row, so the getters have a row to
        // read instead of a null.
        if (ret.tableActivity == null)
            ret.tableActivity = new CSVActivity();
        return ret;
    }

    /// <summary>
    /// Copies the server status, cast without a range check, and the progress amount. The table row
    /// is not touched.
    /// </summary>
    public void updateData(Proto_JavaNet.ActivityObj activityProto)
    {
        this._status = (activity_status)activityProto.status;
        this._completeValue = activityProto.amount;
    }
    public static void SetActivityShowList(List<Activity> activityList)
    {
        // Keeps the caller's list reference rather than a copy. Null makes GetActivityByID return
        // null.
        curShowActivityList = activityList;
    }
    public static List<Activity> GetActivityShowList()
    {
        return curShowActivityList;
    }
    /// <summary>
    /// Linear search that ignores null entries and returns the first activity with a matching table
    /// id, otherwise null.
    /// </summary>
    public static Activity GetActivityByID(int id)
    {
        if (curShowActivityList == null)
            return null;
        for (int i = 0; i < curShowActivityList.Count; i++)
        {
            Activity tmp = curShowActivityList[i];
            if (tmp == null)
                continue;
            if (tmp.ActivityID == id)
                return tmp;
        }
        return null;
    }
    #endregion

    #region table
    public int ActivityID
    {
        get { return tableActivity.id; }
    }
    public string ActivityName
    {
        get { return tableActivity.strname; }
    }
    public string ActivityDesc
    {
        get { return tableActivity.strdes; }
    }
    public int ActivityIcon
    {
        get { return tableActivity.icon; }
    }
    /// <summary>
    /// These date and daily-time strings are private and are read only by GetRewardInfo, which
    /// prints them as they are stored in the table.
    /// </summary>
    private string StartDate
    {
        get { return tableActivity.date_start; }
    }
    private string EndDate
    {
        get { return tableActivity.date_end; }
    }
    private string StartDailyTime
    {
        get { return tableActivity.time_daily; }
    }
    private string EndDailyTime
    {
        get { return tableActivity.time_dailyend; }
    }
    #endregion

    #region dynamic
    public int CompleteValue { get { return _completeValue; } }
    public int ReqCompleteCount { get { return tableActivity.amount; } }
    public bool isComplete { get { return _status == activity_status.complete; } }
    public bool isReceiveReward { get { return _status == activity_status.reciveReward; } }
    /// <summary>
    /// The jump option appears only while the activity is not complete and the table's jumptype is
    /// positive.
    /// </summary>
    public bool isShowJump
    {
        get
        {
            if (_status != activity_status.not_complete)
                return false;
            return tableActivity.jumptype > 0;
        }
    }
    public int RewardExp { get { return tableActivity.rewardexp; } }
    public int RewardManual { get { return tableActivity.manual; } }
    public int RewardMoney1 { get { return tableActivity.money1; } }
    public int RewardMoney2 { get { return tableActivity.money2; } }
    public int RewardMoney3 { get { return tableActivity.money3; } }
    /// <summary>
    /// A fresh list on each call. It holds a single reward item when rewarditem is positive and is
    /// empty otherwise.
    /// </summary>
    public List<ActorItem> RewardItemList
    {
        get 
        {
            List<ActorItem> ret = new List<ActorItem>();
            if (tableActivity.rewarditem > 0)
                ret.Add(ActorItem.CreateRewardItem(tableActivity.rewarditem, tableActivity.itemcount));
            return ret;
        }
    }
    public bool doJump()
    {
        new MessageBox().Show("活动跳转功能未实现 , name = " + this.ActivityName);
        return false;
    }
    public string GetRewardInfo()
    {
        StringBuilder strBuilder = new StringBuilder();
        string str_info = string.Empty;
        // Reset code 1 selects the once-a-day label and 2 the once-a-week label. Code 0 or any
        // other value leaves the suffix empty.
        switch (tableActivity.reset)
        {
            case 0: break;
            case 1: str_info = "(每天一次)"; break;
            case 2: str_info = "(每周一次)"; break;
        }
        // Bracketed hex values open a colored span and [-] closes it, so the dates and the reset
        // label are colored inside the text.
        strBuilder.AppendFormat("活动日期：[00ff00]{0} ~ {1}[-] [00ffff]{2}[-]", this.StartDate, this.EndDate, str_info);
        strBuilder.Append("\n");
        strBuilder.AppendFormat("每日限时：[ffff00]{0} ~ {1}[-]", this.StartDailyTime, this.EndDailyTime);
        strBuilder.Append("\n");
        // Reward fields are joined by spaces on a single line here, while the date and daily-time
        // lines are separated by newlines.
        strBuilder.AppendFormat("经验：{0}", tableActivity.rewardexp);
        strBuilder.Append(" ");
        strBuilder.AppendFormat("体力：{0}", tableActivity.manual);
        strBuilder.Append(" ");
        strBuilder.AppendFormat("金钱：{0},{1},{2}", tableActivity.money1, tableActivity.money2, tableActivity.money3);
        strBuilder.Append(" ");
        string rewardItemName;
        // A reward item ID that is not found in CSVItem is printed with the name "NULL" next to
        // the table's itemcount.
        CSVItem rewardItem = CSVItem.GetItem(tableActivity.rewarditem);
        if (rewardItem != null)
            rewardItemName = rewardItem.strname;
        else
            rewardItemName = "NULL";
        strBuilder.AppendFormat("物品：{0}x{1}", rewardItemName, tableActivity.itemcount);
        strBuilder.Append(" ");
        // A status tag is appended only for complete or reward-received. A not-complete activity
        // gets no tag.
        if (this.isComplete)
            strBuilder.Append(Utility.makeColorString("(已完成)", 0x11ff00));
        else if (this.isReceiveReward)
            strBuilder.Append(Utility.makeColorString("(已领取)", 0xffff00));
        return strBuilder.ToString();
    }
    #endregion
}
