/*
 * Runs the decomposition screen. It lists guild items for the current sort and grade tab,
 * optionally only the decomposable ones, lets the player toggle items into mDecomItemList, and
 * sends that list for decomposition. Toggling a cell on opens the item info dialog, first
 * requesting details from the server if they are not loaded; confirm adds the item and cancel
 * turns the cell off. mIsResetting marks toggle events the code raises itself while rebuilding, so
 * those update mDecomItemList directly instead of opening dialogs. After a decomposition result,
 * items that can still be decomposed stay selected and the decomposition dialog is shown again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIItemDecomMainHandler : UIItemMainHandler
{
    public UIToggle                          tabDecom             = null;
    public UIItemDecomCountInfoHandler       UICountInfoHandler   = null;
    public UIItemDecomDialogHandler          UIDialogDecomHandler = null;
    public UIItemInfoDialogHandler           UIDialogItemInfoHandler = null;

    /// <summary>
    /// Items queued for decomposition. AddItem and RemoveItem keep each item in it at most once.
    /// </summary>
    private List<ActorItem> mDecomItemList = new List<ActorItem>();
    private ActorItem mSelectedItem     = null;
    /// <summary>
    /// True while the list is rebuilt or cells are toggled by code; OnToggleItemCellInStorag checks
    /// it to tell those toggles apart from the player's.
    /// </summary>
    private bool mIsResetting = false;

    public override void CheckUIObject()
    {
        base.CheckUIObject();

        if (!tabDecom)
            LogNullField(this, "tabDecom");

        if (!UICountInfoHandler)
            LogNullField(this, "UICountInfoHandler");

        if (!UIDialogDecomHandler)
            LogNullField(this, "UIDialogDecomHandler");

        if (!UIDialogItemInfoHandler)
            LogNullField(this, "UIDialogItemInfoHandler");
    }

    public override e_type_item_sort StartTabSort    { get { return e_type_item_sort.sort_weapon; } }
    public override e_type_itemGrade StartTabGrade   { get { return e_type_itemGrade.Grade_D; } }
    bool StartTabDecom { get { return false; } }


    void Start()
    {
        Singleton<MsgHandler>.Instance.ViewItemDetailResult      += OnClickOpenDialogItemInfo;
        Singleton<MsgHandler>.Instance.ItemDecomResult           += OnDecomItemFinish;

        UIDialogItemInfoHandler.State                            = UIItemInfoDialogHandler.eState.ItemDecom;
        UIDialogItemInfoHandler.OnClickBtnCancel                 = OnClickBtnPutInCancel;
        UIDialogItemInfoHandler.OnClickBtnConfirm                = OnClickBtnPutInConfirm;

        UIDialogDecomHandler.OnClickBtnDecom                     = OnClickBtnDecom;

        UICountInfoHandler.OnToggleBtnIsFilter                   = OnToggleBtnIsFilter;
        UICountInfoHandler.OnClickBtnOpenDialog                  = OnClickOpenDialogDecom;

        UIScrollViewHandler.State = UIItemCellInStorageHandler.eState.ItemDecom;

        // Switching the decomposable-only tab rebuilds the list.
        SetEventDelegate(tabDecom.onChange, DisplayItemStorag, eEventDelegateType.Delegate);

        // Base setup runs after this screen's callbacks are assigned and before the start tab and
        // the first listing.
        base.Start();

        SetStartTabDecom();

        DisplayItemStorag();
        DisplayCoin();
    }

    private void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.ViewItemDetailResult        -= OnClickOpenDialogItemInfo;
        Singleton<MsgHandler>.Instance.ItemDecomResult             -= OnDecomItemFinish;
    }

    private void DisplayCoin()
    {
        SetText(labCoinGold, GameWorld.MyGuild.Money1 + GameWorld.MyGuild.Money2);
        SetText(labCoinSilver, GameWorld.MyGuild.Money3);
    }

    private void SetStartTabDecom()
    {
        // Returns early when the tab already has the start value, so its animation plays only when
        // the value actually changes.
        if (tabDecom.value == StartTabDecom)
            return;

        tabDecom.value = StartTabDecom;

        UIPlayAnimation _UIPlayAnimation = tabDecom.GetComponent<UIPlayAnimation>();
        if (_UIPlayAnimation != null)
            _UIPlayAnimation.Play(true);
    }

    public override void DisplayItemStorag()
    {
        mIsResetting = true;

        var _List = new List<ActorItem>();

        var _Enum = GameWorld.MyGuild.GetItemListBySortType(UITabSortHandler.CurTabSort);

        foreach (ActorItem _Item in _Enum)
        {
            if (_Item.GetGrade() != UITabGradeHandler.CurTabGrade)
                continue;

            // With the decomposable-only tab on, items that cannot be decomposed are left out.
            if (tabDecom.value)
                if (!_Item.isCanDecom())
                    continue;

            _List.Add(_Item);
        }

        // The selection is cleared before the list is redrawn. Any cell toggles raised while
        // mIsResetting is true add items back through OnToggleItemCellInStorag.
        mDecomItemList.Clear();

        UIScrollViewHandler.Display(_List.ToArray());

        // When the filter toggle is on, every cell whose item passes isCanDecom is activated,
        // which selects those items through the resetting branch.
        if (UICountInfoHandler.IsFilter)
            UIScrollViewHandler.ActiveToggleCell(_iItem => { return _iItem.isCanDecom(); });

        // Shows the selected count against the number of cells, for example 3 of 10.
        UICountInfoHandler.Display(mDecomItemList.Count, UIScrollViewHandler.CellCount);

        mIsResetting = false;
    }

    public override void OnToggleItemCellInStorag(ActorItem iItem, bool iIsActive)
    {
        // Toggles raised by code only sync the queue and the cell's icon state; they never open
        // the info dialog.
        if (mIsResetting)
        {
            if (iIsActive)
            {
                AddItem(iItem);
                UIScrollViewHandler.EnableCellOfIconIsState(iItem, true);
            }
            else
                RemoveItem(iItem);
            return;
        }

        if (iIsActive)
        {
            mSelectedItem = iItem;
            // A toggle by the player opens the info dialog. The item joins the queue only when
            // that dialog is confirmed.
            OnClickOpenDialogItemInfo();
        }
        else
        {
            // Turning a cell off removes the item from the queue at once and updates the count.
            RemoveItem(iItem);
            mSelectedItem = null;

            UIScrollViewHandler.EnableCellOfIconIsState(iItem, false);
            UICountInfoHandler.Display(mDecomItemList.Count, UIScrollViewHandler.CellCount);
        }
    }

    private void AddItem(ActorItem iItem)
    {
        if (!mDecomItemList.Contains(iItem))
            mDecomItemList.Add(iItem);
    }

    private void RemoveItem(ActorItem iItem)
    {
        if (mDecomItemList.Contains(iItem))
            mDecomItemList.Remove(iItem);
    }

    private void OnToggleBtnIsFilter()
    {
        DisplayItemStorag();
    }

    private void OnClickOpenDialogItemInfo()
    {
        // This also runs as the ViewItemDetailResult handler, so when a detail request returns,
        // the dialog opens for the same mSelectedItem.
        if (mSelectedItem.isDetailWasLoaded())
            UIDialogItemInfoHandler.Display(mSelectedItem);
        else
            CClientSendMessage.SendItemViewDetail(mSelectedItem);
    }

    private void OnClickBtnPutInConfirm()
    {
        AddItem(mSelectedItem);
        UIScrollViewHandler.EnableCellOfIconIsState(mSelectedItem, true);

        UICountInfoHandler.Display(mDecomItemList.Count, UIScrollViewHandler.CellCount);
        UIDialogItemInfoHandler.Disable();
    }

    private void OnClickBtnPutInCancel()
    {
        // Cancel turns the cell off again, so the item is not queued.
        UIScrollViewHandler.DiableToggleCell(mSelectedItem);
        UIDialogItemInfoHandler.Disable();
    }

    private void OnClickOpenDialogDecom()
    {
        // With nothing queued, the dialog is hidden instead of shown. This also closes it after a
        // decomposition leaves no items in the queue.
        if (mDecomItemList.Count == 0)
        {
            UIDialogDecomHandler.Disable();
            return;
        }

        UIDialogDecomHandler.Display(mDecomItemList.ToArray());
    }

    private void OnClickBtnDecom()
    {
        // Sends the whole queue. The queue is updated only when ItemDecomResult arrives.
        CClientSendMessage.SendItemDecom(mDecomItemList);
    }

    private void OnDecomItemFinish()
    {
        DisplayCoin();

        mIsResetting = true;
        // Loops over a copy because RemoveItem changes the list. Items that no longer pass
        // isCanDecom drop out of the queue.
        foreach (var _Item in mDecomItemList.ToArray())
        {
            if (!_Item.isCanDecom())
                RemoveItem(_Item);
        }

        // The remaining items are saved here because DisplayItemStorag clears mDecomItemList.
        // Activating their cells with mIsResetting set adds them back, so if 2 of 5 queued items
        // still pass isCanDecom, those 2 end up selected again.
        var _KeepList = mDecomItemList.ToArray();
        DisplayItemStorag();
        // DisplayItemStorag sets the flag back to false on exit, so it is raised again before the
        // code toggles cells.
        mIsResetting = true;
        UIScrollViewHandler.ActiveToggleCell(_iItem => { return _KeepList.Contains(_iItem); });
        mIsResetting = false;
        UICountInfoHandler.Display(mDecomItemList.Count, UIScrollViewHandler.CellCount);
        // Shows the decomposition dialog again, or hides it, depending on whether anything is
        // still queued.
        OnClickOpenDialogDecom();
    }
}
