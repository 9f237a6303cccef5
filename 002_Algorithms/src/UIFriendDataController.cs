/*
 * Holds the client's friend data and wraps the friend-related server requests. Each UI_Send method
 * stores a completion callback and sends a message. The matching MsgHandler result handler,
 * subscribed in Start and removed in OnDestroy, later updates the lists and runs that callback.
 * Delete, block and unblock results request the full friend list again with the same callback, so
 * it runs after the fresh data has been split into friend and block lists. Removal handlers act on
 * mTargetGuild, so SetTargetGuild must be called before those requests are sent.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIFriendDataController : UIHandler {

    public enum eFriendListType {
        NULL = -1,
        MYFRIEND = 0,
        RECENTFRIEND = 1,
        BLOCK = 2,
        MAX,
    }

    private System.Collections.Generic.List<GameGuild> mSearchFriendResultList;
    private System.Collections.Generic.List<GameGuild> mAllFriendList;
    private System.Collections.Generic.List<GameGuild> mMyFriendList;
    private System.Collections.Generic.List<GameGuild> mMyBlockList;

    private PushMessage mPushMessage;
    /// <summary>
    /// One slot shared by all requests: a later request with a callback replaces an earlier one
    /// that has not finished, and each result runs whatever is stored at that time.
    /// </summary>
    private System.Action mOnFinish;

    public eFriendListType nowListType;

    private GameGuild mTargetGuild;

    private void Start() {
        Singleton<MsgHandler>.Instance.SearchFriendListResult += SearchFriendResult;
        Singleton<MsgHandler>.Instance.GetFriendListResult += FindMyFriendResult;
        Singleton<MsgHandler>.Instance.AddFriendResult += AddFriendResult;
        Singleton<MsgHandler>.Instance.DeleteFriendResult += DeleteFriendResult;
        Singleton<MsgHandler>.Instance.ShieldFriendResult += ShieldFriendResult;
        Singleton<MsgHandler>.Instance.OffShieldFriendResult += OffShieldFriendResult;
    }

    private void OnDestroy() {
        Singleton<MsgHandler>.Instance.SearchFriendListResult -= SearchFriendResult;
        Singleton<MsgHandler>.Instance.GetFriendListResult -= FindMyFriendResult;
        Singleton<MsgHandler>.Instance.AddFriendResult -= AddFriendResult;
        Singleton<MsgHandler>.Instance.DeleteFriendResult -= DeleteFriendResult;
        Singleton<MsgHandler>.Instance.ShieldFriendResult -= ShieldFriendResult;
        Singleton<MsgHandler>.Instance.OffShieldFriendResult -= OffShieldFriendResult;
    }

    public void SetTargetGuild(GameGuild _gameGuild) {
        mTargetGuild = _gameGuild;
    }

    /// <summary>
    /// A null argument leaves the stored callback in place rather than clearing it.
    /// </summary>
    private void AddOnFinish(System.Action _onFinish) {
        if (_onFinish != null) {
            mOnFinish = _onFinish;
        }
    }

    private void CallOnFinish() {
        if (mOnFinish != null) {
            mOnFinish();
        }
    }

    /// <summary>
    /// Rebuilds both lists from scratch on every friend-list result: State 0 goes to friends, and
    /// any other state goes to the block list.
    /// </summary>
    private void ArrangeAllFriendList() {
        mMyFriendList = new System.Collections.Generic.List<GameGuild>();
        mMyBlockList = new System.Collections.Generic.List<GameGuild>();

        foreach (GameGuild _friend in mAllFriendList) {
            if (_friend.Class_Friend.State == 0) {
                mMyFriendList.Add(_friend);
            } else {
                mMyBlockList.Add(_friend);
            }
        }
    }

    /// <summary>
    /// Orders by OfflineSecond ascending; for example 30, 0 and 5 sort to 0, 5, 30. When values are
    /// not negative, entries with 0, which the count methods treat as online, come first.
    /// </summary>
    private int CompareFriendIsOnline(GameGuild _a, GameGuild _b) {
        if (_a.Class_Friend.OfflineSecond == _b.Class_Friend.OfflineSecond) {
            return 0;
        }
        if (_a.Class_Friend.OfflineSecond > _b.Class_Friend.OfflineSecond) {
            return 1;
        }
        return -1;
    }

    /// <summary>
    /// Sorts the stored list in place and returns that same list, not a copy; it is null until the
    /// first friend-list result has arrived.
    /// </summary>
    public System.Collections.Generic.List<GameGuild> GetFriendList() {
        mMyFriendList.Sort(CompareFriendIsOnline);
        return mMyFriendList;
    }

    public int GetOnlineFriendListCount() {
        return mMyFriendList.Where(_friend => _friend.Class_Friend.OfflineSecond == 0).Count();
    }

    public System.Collections.Generic.List<GameGuild> GetBlockList() {
        mMyBlockList.Sort(CompareFriendIsOnline);
        return mMyBlockList;
    }

    public int GetOnlineBlockListCount() {
        return mMyBlockList.Where(_friend => _friend.Class_Friend.OfflineSecond == 0).Count();
    }

    public void AddRecentFriend(GameGuild _recentFriend) {
        Friend.AddLastContactFriend(_recentFriend);
    }

    /// <summary>
    /// Sorts and returns Friend.RecentContactList itself, so the shared recent-contact list is
    /// reordered as well.
    /// </summary>
    public System.Collections.Generic.List<GameGuild> GetRecentList() {
        Friend.RecentContactList.Sort(CompareFriendIsOnline);
        return Friend.RecentContactList;
    }

    public int GetOnlineRecentCount() {
        return Friend.RecentContactList.Where(_friend => _friend.Class_Friend.OfflineSecond == 0).Count();
    }

    /// <summary>
    /// Logs an error and changes nothing when the entry is absent; Remove drops only the first
    /// match.
    /// </summary>
    private void DeleteMyFriend(GameGuild _friend) {
        if (mMyFriendList.Contains(_friend)) {
            mMyFriendList.Remove(_friend);
        } else {
            Debug.LogError("刪除好友不存在");
        }
    }

    private void DeleteMyBlock(GameGuild _friend) {
        if (mMyBlockList.Contains(_friend)) {
            mMyBlockList.Remove(_friend);
        } else {
            Debug.LogError("移除黑名單不存在");
        }
    }

    public void UI_SendSearchFriendList(string _keyWord, System.Action _onFinish) {
        AddOnFinish(_onFinish);
        CClientSendMessage.SendSearchFriendList(_keyWord);
    }

    public void UI_SendGetFriendList(System.Action _onFinish) {
        AddOnFinish(_onFinish);
        CClientSendMessage.SendGetFriendList();
    }

    public void UI_SendAddFriend(long _friendId, System.Action _onFinish) {
        AddOnFinish(_onFinish);
        CClientSendMessage.SendAddFriend(_friendId);
    }

    public void UI_SendShieldFriend(long _friendId, System.Action _onFinish) {
        AddOnFinish(_onFinish);
        CClientSendMessage.SendShieldFriend(_friendId);
    }

    public void UI_SendOffShieldFriend(long _friendId, System.Action _onFinish) {
        AddOnFinish(_onFinish);
        CClientSendMessage.SendOffShieldFriend(_friendId);
    }

    public void UI_SendDeleteFriend(long _friendId, System.Action _onFinish) {
        AddOnFinish(_onFinish);
        CClientSendMessage.SendDeleteFriend(_friendId);
    }

    private void SearchFriendResult(System.Collections.Generic.List<GameGuild> friendGuildList) {
        mSearchFriendResultList = friendGuildList;
        CallOnFinish();
    }

    /// <summary>
    /// Replaces the full list and splits it before running the callback, so the UI reads the new
    /// lists.
    /// </summary>
    private void FindMyFriendResult(System.Collections.Generic.List<GameGuild> friendGuildList) {
        mAllFriendList = friendGuildList;
        ArrangeAllFriendList();
        CallOnFinish();
    }
    private void AddFriendResult() {
        CallOnFinish();
    }
    private void DeleteFriendResult() {
        // mTargetGuild must be the deleted friend. It is removed locally and from recent contacts
        // before the full list is requested again with the same callback.
        DeleteMyFriend(mTargetGuild);
        Friend.DeleteLastContactFriend(mTargetGuild);

        UI_SendGetFriendList(mOnFinish);
    }

    /// <summary>
    /// Nothing changes locally; the refreshed list, split by State, decides which entries land in
    /// the block list.
    /// </summary>
    private void ShieldFriendResult() {
        UI_SendGetFriendList(mOnFinish);
    }

    private void OffShieldFriendResult() {
        DeleteMyBlock(mTargetGuild);
        UI_SendGetFriendList(mOnFinish);
    }
}
