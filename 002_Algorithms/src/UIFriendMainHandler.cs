/*
 * Friend window that shows one of three lists in a scroll grid and per-list counts on three tab
 * buttons. Start gets the data controller, requests the friend list with UpdateAllCell as its
 * callback, and wires the tabs. Each tab sets nowListType and then redraws. UpdateAllCell picks
 * the list, feeds it to the grid, then refreshes the counts.
 */
using System;

public class UIFriendMainHandler : UIHandler {

    public UnityEngine.Collider BTN_Close;
    public UIFriendInfo UIFriendInfo_Scroll;

    public UIBtnWithEnumLabHandle BTN_MyFriendList;
    public UIBtnWithEnumLabHandle BTN_RecentFriendList;
    public UIBtnWithEnumLabHandle BTN_BlockFriendList;

    public UnityEngine.Collider BTN_Search;

    private UIFriendDataController mFriendDC;

    private void Start() {
        mFriendDC = this.GetHandler<UIFriendDataController>();
        mFriendDC.UI_SendGetFriendList(UpdateAllCell);
        BtnSetOnClick();
    }

    private void UpdateFriendDisplayAmount() {
        // lab1 shows how many entries have OfflineSecond 0, and lab2 shows the list's total
        // through the DIVISION text. The Get*List calls also re-sort each list in place.
        SetText(BTN_MyFriendList.lab1, mFriendDC.GetOnlineFriendListCount());
        SetText(BTN_MyFriendList.lab2, Singleton<GameText>.Instance.GetText(eGameText.DIVISION, mFriendDC.GetFriendList().Count));
        SetText(BTN_RecentFriendList.lab1, mFriendDC.GetOnlineRecentCount());
        SetText(BTN_RecentFriendList.lab2, Singleton<GameText>.Instance.GetText(eGameText.DIVISION, mFriendDC.GetRecentList().Count));
        SetText(BTN_BlockFriendList.lab1, mFriendDC.GetOnlineBlockListCount());
        SetText(BTN_BlockFriendList.lab2, Singleton<GameText>.Instance.GetText(eGameText.DIVISION, mFriendDC.GetBlockList().Count));
    }

    private void BtnSetOnClick() {
        SetOnActive(BTN_MyFriendList.toggle, () => {
            mFriendDC.nowListType = UIFriendDataController.eFriendListType.MYFRIEND;
            UpdateAllCell();
        });
        SetOnActive(BTN_RecentFriendList.toggle, () => {
            mFriendDC.nowListType = UIFriendDataController.eFriendListType.RECENTFRIEND;
            UpdateAllCell();
        });
        SetOnActive(BTN_BlockFriendList.toggle, () => {
            mFriendDC.nowListType = UIFriendDataController.eFriendListType.BLOCK;
            UpdateAllCell();
        });

        SetOnClick(BTN_Search, () => {
        });
    }

    public void UpdateAllCell() {
        // Any type other than MYFRIEND or RECENTFRIEND, including NULL and MAX, falls through to
        // the block list.
        if (mFriendDC.nowListType == UIFriendDataController.eFriendListType.MYFRIEND) {
            UIFriendInfo_Scroll.Display(mFriendDC.GetFriendList());
        } else if (mFriendDC.nowListType == UIFriendDataController.eFriendListType.RECENTFRIEND) {
            UIFriendInfo_Scroll.Display(mFriendDC.GetRecentList());
        } else {
            UIFriendInfo_Scroll.Display(mFriendDC.GetBlockList());
        }
        UpdateFriendDisplayAmount();
    }
}
