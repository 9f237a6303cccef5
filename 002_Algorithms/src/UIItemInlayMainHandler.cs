/*
 * Inlay screen. It lists guild items for the current sort and grade tab, optionally only those on
 * a role, and opens the inlay dialog for the toggled item. Opening needs the item's details: if
 * they are not loaded, a detail request is sent, and the ViewItemDetailResult subscription calls
 * DisplayDialogInlay again when the reply comes back. The dialog's TryOpenDialog flag marks a
 * pending or open dialog, and the storage list is not rebuilt while it is set. The inlay button
 * sends a replace request when canInlayReplace allows it and a plain inlay request otherwise.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIItemInlayMainHandler : UIItemMainHandler
{
    public UIToggle tabEquip = null;
    public UIItemInlayDialogHandler UIDialogInlayHandler = null;

    private ActorItem mSelectedItem = null;

    public override void CheckUIObject()
    {
        base.CheckUIObject();

        if (!tabEquip)
            LogNullField(this, "tabEquip");

        if (!UIDialogInlayHandler)
            LogNullField(this, "UIDialogInlayHandler");
    }

    public override e_type_item_sort StartTabSort    { get { return e_type_item_sort.sort_weapon; } }
    public override e_type_itemGrade StartTabGrade   { get { return e_type_itemGrade.Grade_D; } }
    bool StartTabEquip { get { return false; } }


    void Start()
    {
        Singleton<MsgHandler>.Instance.ViewItemDetailResult        += DisplayDialogInlay;
        Singleton<MsgHandler>.Instance.ItemInlayResult             += OnInlayItemFinish;
        Singleton<MsgHandler>.Instance.ItemInlayReplaceResult      += OnInlayItemFinish;

        UIDialogInlayHandler.OnClickBtnInlay                       = OnClickBtnInlay;

        UIScrollViewHandler.State = UIItemCellInStorageHandler.eState.ItemInlay;

        // Switching the equipped-only tab rebuilds the list.
        SetEventDelegate(tabEquip.onChange, DisplayItemStorag, eEventDelegateType.Delegate);

        base.Start();

        SetStartTabEquip();

        DisplayItemStorag();
        DisplayCoin();
    }

    private void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.ViewItemDetailResult        -= DisplayDialogInlay;
        Singleton<MsgHandler>.Instance.ItemInlayResult             -= OnInlayItemFinish;
        Singleton<MsgHandler>.Instance.ItemInlayReplaceResult      -= OnInlayItemFinish;
    }

    private void DisplayCoin()
    {
        SetText(labCoinGold, GameWorld.MyGuild.Money1 + GameWorld.MyGuild.Money2);
        SetText(labCoinSilver, GameWorld.MyGuild.Money3);
    }

    private void SetStartTabEquip()
    {
        if (tabEquip.value == StartTabEquip)
            return;

        tabEquip.value = StartTabEquip;

        UIPlayAnimation _UIPlayAnimation = tabEquip.GetComponent<UIPlayAnimation>();
        if (_UIPlayAnimation != null)
            _UIPlayAnimation.Play(true);
    }

    public override void DisplayItemStorag()
    {
        // While the dialog is pending or open, rebuilds are skipped, so tab changes and inlay
        // results do not redraw the list underneath it.
        if (UIDialogInlayHandler.TryOpenDialog)
            return;

        var _List = new List<ActorItem>();

        var _Enum = GameWorld.MyGuild.GetItemListBySortType(UITabSortHandler.CurTabSort);

        foreach (ActorItem _Item in _Enum)
        {
            if (_Item.GetGrade() != UITabGradeHandler.CurTabGrade)
                continue;

            // With the equipped-only tab on, only items whose site is ITEM_POS_TYPE_ROLE are kept.
            if (tabEquip.value)
                if (_Item.GetItemSite() != e_type_item_pos.ITEM_POS_TYPE_ROLE)
                    continue;

            _List.Add(_Item);
        }

        UIScrollViewHandler.Display(_List.ToArray());
    }

    public override void OnToggleItemCellInStorag(ActorItem iItem, bool iActive)
    {
        // Only activation opens the dialog; turning a cell off is ignored.
        if (!iActive)
            return;

        mSelectedItem = iItem;
        UIDialogInlayHandler.TryOpenDialog = true;

        // Both paths end in DisplayDialogInlay: with details loaded the dialog opens now,
        // otherwise it opens when the detail result arrives.
        if (!mSelectedItem.isDetailWasLoaded())
            CClientSendMessage.SendItemViewDetail(mSelectedItem);

        DisplayDialogInlay();
    }

    private void DisplayDialogInlay()
    {
        // Opens only when an opening is pending and the details are present; any other detail
        // result does nothing here.
        if (UIDialogInlayHandler.TryOpenDialog)
            if (mSelectedItem.isDetailWasLoaded())
                UIDialogInlayHandler.Display(mSelectedItem);
    }

    private void OnClickBtnInlay()
    {
        // Shows a message box and sends nothing when no item is selected.
        if (mSelectedItem == null)
        {
            new MessageBox().Show("要被鑲嵌的物品為空");
            return;
        }

        // Shows a message box and sends nothing when no gem was toggled in the dialog.
        if (UIDialogInlayHandler.SelectedGem == null)
        {
            new MessageBox().Show("請選擇寶石");
            return;
        }

        // canInlayReplace picks the request: a replace sends the gem's ItemID, while a plain inlay
        // sends the gem itself.
        if (ActorItem.canInlayReplace(mSelectedItem, UIDialogInlayHandler.SelectedGem))
            CClientSendMessage.SendItemInlayReplace(mSelectedItem, UIDialogInlayHandler.SelectedGem.ItemID);
        else
            CClientSendMessage.SendItemInlay(mSelectedItem, UIDialogInlayHandler.SelectedGem);
        
    }

    private void OnInlayItemFinish()
    {
        // Coins are always refreshed, but the list redraw is skipped while the dialog keeps
        // TryOpenDialog set.
        DisplayCoin();
        DisplayItemStorag();
    }
}
