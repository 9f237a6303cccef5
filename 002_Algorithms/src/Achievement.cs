/*
 * Combines one achievement table row (CSVAchievement) with the status and progress the server
 * reports, and exposes both as read-only properties for display. CreateAchievement builds an
 * instance from a table ID, and updateData or setCloneData then fill in the dynamic state. A
 * static list installed through SetAchiShowList is what GetAchiByID searches. Reward values come
 * straight from the table row, while StarNum, isShowJump and GetRewardInfo also depend on the
 * current status.
 */
using System.Collections.Generic;
using System.Text;
public class Achievement
{
    /// <summary>
    /// updateData casts the server's integer status straight to this enum, so the declaration order
    /// (0, 1, 2) has to match the protocol's numbering.
    /// </summary>
    private enum achievement_status
    {
        not_complete,  // 未完成
        complete,      // 已完成
        reciveReward,  // 领取奖励
    }
    /// <summary>
    /// The constructor is private, so instances come only from CreateAchievement, which always
    /// gives tableAchie a row.
    /// </summary>
    private Achievement() { }

    /// <summary>
    /// Every table-backed property dereferences this without a null check, and it relies on
    /// CreateAchievement having filled it.
    /// </summary>
    private CSVAchievement tableAchie;

    // dynamic
    private achievement_status _status;
    private int _completeValue;

    #region dataProc
    /// <summary>
    /// One list is shared by all instances. SetAchiShowList replaces the reference outright and
    /// does not merge into it.
    /// </summary>
    static List<Achievement> curShowAchiList = new List<Achievement>();
    public static Achievement CreateAchievement(int achiID)
    {
        Achievement ret = new Achievement();
        ret.tableAchie = CSVAchievement.GetAchievement(achiID);
        // When the ID is not found in the table, an empty row is used instead, so getters have a
        // row to read rather than a null.
        if (ret.tableAchie == null)
            ret.tableAchie = new CSVAchievement();
        return ret;
    }

    /// <summary>
    /// The status integer is cast to the enum with no range check, and the amount becomes the
    /// progress shown by CompleteValue.
    /// </summary>
    public void updateData(Proto_JavaNet.AchievementObj achiProto)
    {
        this._status = (achievement_status)achiProto.status;
        this._completeValue = achiProto.amount;
    }
    /// <summary>
    /// Copies the table row reference, progress and status from another achievement. A null source
    /// leaves this object unchanged.
    /// </summary>
    public void setCloneData(Achievement achi)
    {
        if (achi == null)
            return;
        tableAchie = achi.tableAchie;
        _completeValue = achi._completeValue;
        _status = achi._status;
    }
    public static void SetAchiShowList(List<Achievement> achiList)
    {
        // Stores the caller's list itself. Later changes to that list are seen by GetAchiByID, and
        // passing null makes every lookup return null.
        curShowAchiList = achiList;
    }
    /// <summary>
    /// Linear scan that skips null entries and returns the first achievement whose table id
    /// matches, or null if none does.
    /// </summary>
    public static Achievement GetAchiByID(int id)
    {
        if (curShowAchiList == null)
            return null;
        for (int i = 0; i < curShowAchiList.Count; i++)
        {
            Achievement tmp = curShowAchiList[i];
            if (tmp == null)
                continue;
            if (tmp.AchiID == id)
                return tmp;
        }
        return null;
    }
    #endregion

    #region table
    public int AchiID
    {
        get { return tableAchie.id; }
    }
    public int GroupID
    {
        get { return tableAchie.setid; }
    }
    /// <summary>
    /// The table order is first raised to at least 1, then reduced by one unless the reward has
    /// been received. Example: order 3 gives 3 once received and 2 before that; order 0 becomes 1
    /// and then 0 before receipt.
    /// </summary>
    public int StarNum
    {
        get
        {
            int ret = tableAchie.order;
            if (ret <= 0)
                ret = 1;
            if (isReceiveReward == false)
                ret--;
            return ret;
        }
    }
    public string AchiName
    {
        get { return tableAchie.strname; }
    }
    public string AchiDesc
    {
        get { return tableAchie.strdes; }
    }
    #endregion

    #region dynamic
    public int CompleteValue { get { return _completeValue; } }
    public int ReqCompleteCount { get { return tableAchie.amount; } }
    public bool isComplete { get { return _status == achievement_status.complete; } }
    public bool isReceiveReward { get { return _status == achievement_status.reciveReward; } }
    /// <summary>
    /// The jump entry is offered only while the achievement is still not complete and the table row
    /// has a positive jumptype.
    /// </summary>
    public bool isShowJump
    {
        get
        {
            if (_status != achievement_status.not_complete)
                return false;
            return tableAchie.jumptype > 0;
        }
    }
    public int RewardExp { get { return tableAchie.rewardexp; } }
    public int RewardManual { get { return tableAchie.manual; } }
    public int RewardMoney1 { get { return tableAchie.money1; } }
    public int RewardMoney2 { get { return tableAchie.money2; } }
    public int RewardMoney3 { get { return tableAchie.money3; } }
    /// <summary>
    /// Builds a new list on every call. It is empty when rewarditem is not positive; otherwise it
    /// holds one item made from rewarditem and itemcount.
    /// </summary>
    public List<ActorItem> RewardItemList
    {
        get
        {
            List<ActorItem> ret = new List<ActorItem>();
            if (tableAchie.rewarditem > 0)
                ret.Add(ActorItem.CreateRewardItem(tableAchie.rewarditem, tableAchie.itemcount));
            return ret;
        }
    }
    /// <summary>
    /// Returns true only when both are non-null and share the same positive GroupID. A group ID of
    /// 0 or below never matches, even for the same achievement.
    /// </summary>
    public static bool isSameGroup(Achievement achi1, Achievement achi2)
    {
        if (achi1 == null || achi2 == null)
            return false;
        int groupID1 = achi1.GroupID, groupID2 = achi2.GroupID;
        return (groupID1 > 0 && groupID1 == groupID2);
    }
    public bool doJump()
    {
        new MessageBox().Show("成就跳转功能未实现 , name = " + this.AchiName);
        return false;
    }
    /// <summary>
    /// Lists exp, stamina, the three money values and the reward item on separate lines. The item
    /// is shown as "NULL" when its ID has no CSVItem entry. A colored tag follows only for the
    /// complete or received status.
    /// </summary>
    public string GetRewardInfo()
    {
        StringBuilder strBuilder = new StringBuilder();
        strBuilder.AppendFormat("经验：{0}", tableAchie.rewardexp);
        strBuilder.Append("\n");
        strBuilder.AppendFormat("体力: {0}", tableAchie.manual);
        strBuilder.Append("\n");
        strBuilder.AppendFormat("金钱：{0},{1},{2}", tableAchie.money1, tableAchie.money2, tableAchie.money3);
        strBuilder.Append("\n");
        string rewardItemName;
        CSVItem rewardItem = CSVItem.GetItem(tableAchie.rewarditem);
        if (rewardItem != null)
            rewardItemName = rewardItem.strname;
        else
            rewardItemName = "NULL";
        strBuilder.AppendFormat("物品：{0}x{1}", rewardItemName, tableAchie.itemcount);
        strBuilder.Append("\n");
        if (this.isComplete)
            strBuilder.Append(Utility.makeColorString("(已完成)", 0x11ff00));
        else if (this.isReceiveReward)
            strBuilder.Append(Utility.makeColorString("(已领取)", 0xffff00));
        return strBuilder.ToString();
    }
    #endregion
}
