/*
 * Drives the item intensify screen. It filters the guild's items by sort tab, grade tab and equip
 * tab into the storage scroll view, tracks which cells are selected, and opens the single or batch
 * dialog for them. The selection lives in mIntensifyItemList; the cell toggle callback updates it,
 * and every list rebuild clears it. Intensify results arrive through MsgHandler events, after
 * which coins and the selected cells are refreshed and the dialog is reopened.
 */
using System.Collections.Generic;

public class UIItemIntensifyMainHandler : UIItemMainHandler
{
    public UIToggle tabEquip;

    public UIItemIntensifyCountInfoHandler UICountInfoHandler;
    public UIItemIntensifyDialogOneHandler UIDialogOneHandler;
    public UIItemIntensifyDialogTwoHandler UIDialogTwoHandler;

    /// <summary>
    /// Selected items in selection order; the first entry is the one the single dialog and one-key
    /// intensify act on.
    /// </summary>
    private List<ActorItem> mIntensifyItemList = new List<ActorItem>();

    #region Override
    public override void CheckUIObject()
    {
        base.CheckUIObject();

        if (!tabEquip)
        {
            LogNullField(this, "tabEquip");
        }

        if (!UICountInfoHandler)
        {
            LogNullField(this, "UICountInfoHandler");
        }

        if (!UIDialogOneHandler)
        {
            LogNullField(this, "UIDialogOneHandler");
        }

        if (!UIDialogTwoHandler)
        {
            LogNullField(this, "UIDialogTwoHandler");
        }
    }
    #endregion

    #region Property
    public override e_type_item_sort StartTabSort
    {
        get
        {
            return e_type_item_sort.sort_weapon;

        }
    }
    public override e_type_itemGrade StartTabGrade
    {
        get
        {
            return e_type_itemGrade.Grade_D;
        }
    }

    private bool StartTabEquip
    {
        get
        {
            return false;
        }
    }
    #endregion

    #region Unity
    private void Start()
    {
        // Both subscriptions are removed in OnDestroy, so the singleton stops calling this screen
        // once it is destroyed.
        Singleton<MsgHandler>.Instance.ViewItemDetailResult += OnClickOpenDialog;
        Singleton<MsgHandler>.Instance.ItemIntensifyResult += OnIntensifyItemFinish;

        UIDialogOneHandler.OnClickBtnIntensify = OnClickBtnIntensify;
        UIDialogTwoHandler.OnClickBtnIntensify = OnClickBtnIntensify;
        UICountInfoHandler.OnToggleBtnIsBatch = OnToggleBtnIsBatch;
        UICountInfoHandler.OnClickBtnOpenDialog = OnClickOpenDialog;

        UIScrollViewHandler.State = UIItemCellInStorageHandler.eState.ItemIntensify;
        SetEventDelegate(tabEquip.onChange, DisplayItemStorag, eEventDelegateType.Delegate);

        base.Start();

        SetStartTabEquip();

        // The toggle group and the batch flag are initialised before the first DisplayItemStorag,
        // which reads IsBatch through OnToggleBtnIsBatch.
        UIScrollViewHandler.InitToggleGroup();
        UICountInfoHandler.InitIsBatch();

        DisplayItemStorag();
        DisplayCoin();
    }

    private void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.ViewItemDetailResult -= OnClickOpenDialog;
        Singleton<MsgHandler>.Instance.ItemIntensifyResult -= OnIntensifyItemFinish;
    }
    #endregion

    #region Function
    private void DisplayCoin()
    {
        // Gold is the sum of the first two money values, so 100 and 50 show 150; silver is the
        // third value alone.
        SetText(labCoinGold, GameWorld.MyGuild.Money1 + GameWorld.MyGuild.Money2);
        SetText(labCoinSilver, GameWorld.MyGuild.Money3);
    }

    private void SetStartTabEquip()
    {
        if (tabEquip.value == StartTabEquip)
        {
            return;
        }

        tabEquip.value = StartTabEquip;
        UIPlayAnimation tPTweener = tabEquip.GetComponent<UIPlayAnimation>();
        if (tPTweener != null)
        {
            tPTweener.Play(true);
        }
    }
    #endregion

    #region Override
    public override void DisplayItemStorag()
    {
        List<ActorItem> tList = new List<ActorItem>();
        List<ActorItem> tItemList = GameWorld.MyGuild.GetItemListBySortType(UITabSortHandler.CurTabSort);
        foreach (ActorItem tItem in tItemList)
        {
            // Grade
            if (tItem.GetGrade() != UITabGradeHandler.CurTabGrade)
            {
                continue;
            }

            // Equip
            if ( tabEquip.value && tItem.GetItemSite() != e_type_item_pos.ITEM_POS_TYPE_ROLE)
            {
                continue;
            }

            tList.Add(tItem);
        }

        // The cells are rebuilt next, so the old selection is dropped and the batch grouping is
        // reapplied to the new cells.
        mIntensifyItemList.Clear();

        UIScrollViewHandler.Display(tList.ToArray());
        OnToggleBtnIsBatch();

        UICountInfoHandler.Display(mIntensifyItemList.Count, UIScrollViewHandler.CellCount);
    }

    public override void OnToggleItemCellInStorag(ActorItem iItem, bool iIsActive)
    {
        // Adds only when absent and removes only when present, so the list never holds an item
        // twice; the count label then shows the list size against CellCount.
        if (iIsActive && !mIntensifyItemList.Contains(iItem))
        {
            mIntensifyItemList.Add(iItem);
        }
        else if (!iIsActive && mIntensifyItemList.Contains(iItem))
        {
            mIntensifyItemList.Remove(iItem);
        }

        UICountInfoHandler.Display(mIntensifyItemList.Count, UIScrollViewHandler.CellCount);
    }
    #endregion

    #region Delegate
    private void OnToggleBtnIsBatch()
    {
        UIScrollViewHandler.SetCellToggleGroup(UICountInfoHandler.IsBatch);
    }

    private void OnClickOpenDialog()
    {
        if (mIntensifyItemList.Count == 0)
        {
            UIDialogOneHandler.Disable();
            UIDialogTwoHandler.Disable();
            return;
        }

        if (UICountInfoHandler.IsBatch)
        {
            UIDialogTwoHandler.Display(mIntensifyItemList.ToArray());
        }
        else
        {
            // When details are not loaded, a request is sent and the method stops. The
            // ViewItemDetailResult event, subscribed to this method in Start, calls it again once
            // the reply arrives.
            if (!mIntensifyItemList[0].isDetailWasLoaded())
            {
                CClientSendMessage.SendItemViewDetail(mIntensifyItemList[0]);
                return;
            }

            UIDialogOneHandler.Display(mIntensifyItemList[0]);
        }
    }
    #endregion

    #region Click
    private void OnClickBtnIntensify(bool iIsOneKey)
    {
        // One-key intensify acts on the first selected item only; otherwise the whole selection is
        // sent.
        if (iIsOneKey)
        {
            CClientSendMessage.SendItemIntensifyOneKey(mIntensifyItemList[0]);
        }
        else
        {
            CClientSendMessage.SendItemIntensify(mIntensifyItemList);
        }
    }
    #endregion

    private void OnIntensifyItemFinish()
    {
        DisplayCoin();

        // Get all to be update
        ActorItem[] tItemList = mIntensifyItemList.ToArray();
        foreach (ActorItem tItem in tItemList)
        {
            UIScrollViewHandler.UpdateCell(tItem);

            // Items that can no longer be intensified at the guild's current level get their
            // toggle disabled.
            if (!tItem.isCanIntensify(GameWorld.MyGuild.Level))
            {
                UIScrollViewHandler.DiableToggleCell(tItem);
            }
        }
        
        // Reopens the dialog that matches the batch flag so it shows refreshed data, or closes
        // both dialogs if nothing is selected.
        OnClickOpenDialog();
    }
}
