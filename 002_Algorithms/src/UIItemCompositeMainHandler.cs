/*
 * Drives the item composition screen. It lists the guild's compose recipes, filtered by the sort
 * and grade tabs, shows the chosen recipe's details, and lets the player fill each material slot
 * from owned items or by buying the item. Start wires the child handlers' callbacks back into this
 * class and subscribes to compose and shop-buy results on the MsgHandler singleton; OnDestroy
 * removes those subscriptions. Selection state is held in mSelectedItem (the recipe),
 * mCacheStuffIndex (the slot last clicked) and mSelectedStuff (the owned item picked from the
 * list), so a slot must be clicked before confirm or buy act on it. A finished compose refreshes
 * coins and the list and closes the info panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIItemCompositeMainHandler : UIHandler
{
    public BoxCollider btnClose   = null;

    public UILabel labCoinGold    = null;
    public UILabel labCoinSilver  = null;
    public UILabel labElite       = null;

    public UIItemIconGridHandler             UIScrollViewHandler        = null;
    public UIItemTabSortHandler              UITabSortHandler           = null;
    public UIItemTabGradeHandler             UITabGradeHandler          = null;

    public UIItemCompositeInfoHandler        UICompositeInfoHandler     = null;
    public UIItemInfoDialogHandler           UIItemStuffInfoHandler     = null;
    public UIItemCompositeEquipGridHandler   UIItemStuffListHandler     = null;
    public UIItemInfoDialogHandler           UIItemStuffListInfoHandler = null;


    /// <summary>
    /// Both flags start false, so the first listing shows every recipe. Each one becomes true the
    /// first time its tab is toggled and is never reset; from then on that tab's current value
    /// filters the list.
    /// </summary>
    bool mIsSort  = false;
    bool mIsGrade = false;

    ComposeData mSelectedItem  = null;
    /// <summary>
    /// Slot index from the last OnClickStuff. OnSelectStuff and OnClickBuy both read it, so they
    /// act on whichever slot was clicked most recently.
    /// </summary>
    int         mCacheStuffIndex = 0;
    ActorItem   mSelectedStuff = null;

    public e_type_item_sort StartTabSort    { get { return e_type_item_sort.sort_weapon; } }
    public e_type_itemGrade StartTabGrade   { get { return e_type_itemGrade.Grade_D; } }

    private void OnToogleSortTab()
    {
        mIsSort = true;
        DisplayItemStorag();
    }

    private void OnToogleGradeTab()
    {
        mIsGrade = true;
        DisplayItemStorag();
    }
	
	void Start() 
    {
        // These subscriptions are removed in OnDestroy, so the singleton stops calling into this
        // handler once it is destroyed.
        Singleton<MsgHandler>.Instance.ItemComposeResult += OnCompositeItemFinish;
        Singleton<MsgHandler>.Instance.ShopItemBuyResult += OnBuyItemFinish;

        SetOnClick(btnClose, BackToPreView, eEventDelegateType.Delegate);

        UIScrollViewHandler.OnToggleDelegate2          = OnToggleItemCellInStorag;
        
        UICompositeInfoHandler.OnClickStuff            = OnClickStuff;
        UIItemStuffListHandler.OnClick                 = OnClickStuffInList;
        UIItemStuffListInfoHandler.OnClickBtnConfirm   = OnSelectStuff;

        UIItemStuffInfoHandler.State                   = UIItemInfoDialogHandler.eState.ItemComposite;
        UIItemStuffInfoHandler.OnClickBtnCancel        = () => { this.DisplayMessageDialog("前往功能尚未實現", string.Empty); };
        UIItemStuffInfoHandler.OnClickBtnConfirm       = OnClickBuy;

        UITabSortHandler.OnToogleTab                   = OnToogleSortTab;
        UITabGradeHandler.OnToogleTab                  = OnToogleGradeTab;

        // When SettingManager.Local is set, the parent of the stuff dialog's confirm button and
        // its cancel button are hidden, so buying and the other action cannot be started from that
        // dialog.
        if (SettingManager.Local)
        {
            UIItemStuffInfoHandler.btnConfirm.transform.parent.gameObject.SetActive(false);
            UIItemStuffInfoHandler.btnCancel.gameObject.SetActive(false);
        }

        DisplayItemStorag();
        DisplayCoin();
	}

    private void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.ItemComposeResult -= OnCompositeItemFinish;
        Singleton<MsgHandler>.Instance.ShopItemBuyResult -= OnBuyItemFinish;
    }

    private void DisplayCoin()
    {
        // Gold shows the sum of Money1 and Money2, so 300 and 50 display as 350. Silver shows
        // Money3.
        SetText(labCoinGold, GameWorld.MyGuild.Money1 + GameWorld.MyGuild.Money2);
        SetText(labCoinSilver, GameWorld.MyGuild.Money3);
        SetText(labElite, GameWorld.MyGuild.Elite);
    }


    public void DisplayItemStorag()
    {
        List<ComposeData> iItemList = new List<ComposeData>();

        var iter = ComposeData.GetGuildComposeItemList();
        foreach (var kvp in iter)
        {
            // A recipe is skipped when an active filter does not match. For example, after only
            // the grade tab was toggled to Grade_D, recipes of any sort are kept but other grades
            // are dropped.
            if (mIsSort && kvp.ComposeItem.SortType != UITabSortHandler.CurTabSort)
                continue;

            if (mIsGrade && kvp.ComposeItem.GetGrade() != UITabGradeHandler.CurTabGrade)
                continue;

            iItemList.Add(kvp);
        }

        this.UIScrollViewHandler.Display(iItemList);
    }

    public void OnToggleItemCellInStorag(ComposeData iItem, bool iIsActive)
    {
        // Toggle events also fire when a cell turns off. Only the cell that becomes active changes
        // the selection.
        if (!iIsActive)
            return;

        mSelectedItem = iItem;
        DisplayCompositeInfo();
    }

    private void DisplayCompositeInfo()
    {
        UICompositeInfoHandler.Display(mSelectedItem);
    }

    private void OnClickStuff(int iIndex, ActorItem iItem)
    {
        mCacheStuffIndex = iIndex;

        // For slots the recipe lets the player choose, this opens a list of every owned item with
        // the same ItemID. Other slots show the item's info dialog, whose confirm button buys it.
        if (mSelectedItem.isCanSelectItem(iIndex))
        {
            List<ActorItem> _ItemList = GameWorld.MyGuild.GetItemListByItemID(iItem.ItemID);
            UIItemStuffListHandler.Display(_ItemList);
        }
        else
            UIItemStuffInfoHandler.Display(iItem);
    }

    private void OnClickStuffInList(ActorItem iItem)
    {
        mSelectedStuff = iItem;
        UIItemStuffListInfoHandler.Display(iItem);
    }

    private void OnSelectStuff()
    {
        UIItemStuffListInfoHandler.Disable();
        UIItemStuffListHandler.Disable();

        // Stores the picked owned item in the slot remembered by the last OnClickStuff.
        mSelectedItem.SetItemByComposeIndex(mCacheStuffIndex, mSelectedStuff);
    }

    private void OnClickBuy()
    {
        // Looks up the required item for the cached slot. A null entry means there is nothing to
        // buy, so no request is sent.
        ActorItem _Item = mSelectedItem.NeedItemList[mCacheStuffIndex];
        if (_Item == null)
            return;

        // Buys one unit after mapping the item ID to a shop item ID. The result arrives later
        // through ShopItemBuyResult.
        CClientSendMessage.SendShopItemBuy(ShopItem.GetShopItemIDByItemID(_Item.ItemID), 1);
    }

    private void OnBuyItemFinish(int goodWill, ShopGoodWillRewardShow goodWillReward)
    {
        // Only closes the info dialog; coins and lists are not redrawn here.
        UIItemStuffInfoHandler.Disable();
    }

    private void OnCompositeItemFinish()
    {
        // After a compose, coins and the recipe list are redrawn and the info panel is closed, so
        // a new recipe has to be picked.
        DisplayCoin();
        DisplayItemStorag();
        UICompositeInfoHandler.Disable();
    }
}
