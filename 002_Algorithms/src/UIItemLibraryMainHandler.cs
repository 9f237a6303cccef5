/*
 * Runs the storage screen in one of four modes chosen at Start: plain library, stall setup, my
 * goods for sale, or my purchase orders. Start reads the mode from the UI manager's cached object,
 * and HandleTypeCheck calls the matching setup. Each setup subscribes to item-detail results,
 * configures the info dialog, the scroll view and the sort tabs, and binds the close button.
 * OnDestroy runs the matching teardown to unsubscribe. In the trading modes, selecting a cell
 * opens an adjust box whose confirm or cancel adds the item to UITownDataController or removes it,
 * switches the cell's ring icon and recounts the confirm button. mSelectedItem links cell
 * selection, the info dialog and the outgoing requests.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIItemLibraryMainHandler : UIHandler
{
    public enum eLibraryHandleType
    {
        NULL = 0,
        /// <summary>
        /// 物品倉庫
        /// </summary>
        LIBRARY,
        /// <summary>
        /// 擺攤
        /// </summary>
        STALL,     
        /// <summary>
        /// 我的商品
        /// </summary>
        EXCHANGEGOODS,		   
        /// <summary>
        /// 我的求購
        /// </summary>
        ORDERGOODS,		   
        MAX,
    }
    /// <summary>
    /// Item-count threshold for presetting the sort tab. The tab is preset only when ItemList holds
    /// more than 50 items. With 50 or fewer, it keeps its current value.
    /// </summary>
    private const int fixedAmount = 50;
    public BoxCollider btnClose, btnSort;
    public UILabel labCoinGold, labCoinSilver;
    public UIItemScrollViewByStorageHandler UIScrollViewHandler;
    public UIItemTabSortHandler UITabSortHandler;
    public UIItemTabGradeHandler UITabGradeHandler;
    public UIItemInfoDialogHandler UIDialogItemInfoHandler;
    public UITownStall_AdjustBox UI_Box_Business;
    public UITownStall_AdjustBox UI_Box_Business_Order;

    /// <summary>
    /// Items last listed under sort_new in library mode. They are sent on destroy to clear their
    /// new tag. The list starts empty, so a screen that never showed that tab sends an empty list.
    /// </summary>
    List<ActorItem> newFlagItemList = new List<ActorItem>();
    /// <summary>
    /// Stays false until the first tab toggle. Until then the whole unsorted ItemList is shown.
    /// </summary>
    bool mIsSort = false;
    ActorItem mSelectedItem;
    UITownDataController mTownDC;
	/// <summary>
	/// Overwritten by CheckNowLibraryType in Start, and read again in OnDestroy, so teardown
	/// matches the setup that ran.
	/// </summary>
	eLibraryHandleType nowLibraryType = eLibraryHandleType.LIBRARY;

    public override void CheckUIObject()
    {
        base.CheckUIObject();

        if (!btnSort) LogNullField(this, "btnSort");
        if (!UIDialogItemInfoHandler) LogNullField(this, "UIDialogItemInfoHandler");
    }

    /// <summary>
    /// Opens on sort_new only when the relevant list of new items is non-empty, and otherwise on
    /// sort_weapon. STALL counts through GetItemListBySortType. Every other mode counts through
    /// GetAvaliSellItemListBySortType.
    /// </summary>
    e_type_item_sort StartTabSort
    {
        get
        {
            int count = 0;
            if(nowLibraryType == eLibraryHandleType.STALL)
            {
                count = GameWorld.MyGuild.GetItemListBySortType(e_type_item_sort.sort_new).Count;
            }
            else
            {
                count = GameWorld.MyGuild.GetAvaliSellItemListBySortType(e_type_item_sort.sort_new).Count;
            }

            return count == 0 ? e_type_item_sort.sort_weapon : e_type_item_sort.sort_new;
        }
    }

    /// <summary>
    /// Rings are reapplied after the list is rebuilt. In LIBRARY mode UpdateNowGood returns at
    /// once.
    /// </summary>
    void OnToogleSortTab()
    {
        mIsSort = true;
        DisplayItemStorag();
		UpdateNowGood (nowLibraryType);
    }

    void Start()
    {
		CheckNowLibraryType ();
		HandleTypeCheck (nowLibraryType);
    }

	void OnDestroy()
	{
		HandleTypeCheck (nowLibraryType, true);
	}

	/// <summary>
	/// NULL, MAX and any other value reach default, so nothing is set up or torn down for them.
	/// </summary>
	void HandleTypeCheck (eLibraryHandleType _type, bool _isOnDestroy = false)
	{
		switch (_type) 
		{
		case eLibraryHandleType.LIBRARY:
			if (_isOnDestroy) 
			{
				LibraryOnDestroySet ();
			} 
			else 
			{
				LibrarySet ();
			}
			break;
		case eLibraryHandleType.STALL:
			if (_isOnDestroy) 
			{
				StallOnDestroySet ();
			} 
			else 
			{
				StallSet ();
			}
			break;
		case eLibraryHandleType.EXCHANGEGOODS:
			if (_isOnDestroy) 
			{
				SaleOnDestroySet ();
			} 
			else 
			{
				SaleSet ();
			}
			break;
		case eLibraryHandleType.ORDERGOODS:
			if (_isOnDestroy) 
			{
				OrderOnDestroySet ();
			} 
			else 
			{
				OrderSet ();
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Reads element 0 of the cached object, unboxes it as int and casts it to the mode, so a boxed
	/// 2 gives STALL. Any exception, such as an empty array or a boxed value that is not int, is
	/// logged and falls back to LIBRARY. A null cache also gives LIBRARY.
	/// </summary>
	void CheckNowLibraryType()
	{
        try
        {
            if (Singleton<UIManager>.Instance.GetCacheObject() != null)
            {
                nowLibraryType = (eLibraryHandleType)(int)Singleton<UIManager>.Instance.GetCacheObject()[0];
            }
            else
            {
                nowLibraryType = eLibraryHandleType.LIBRARY;
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
            nowLibraryType = eLibraryHandleType.LIBRARY;
        }
    }
		
	/// <summary>
	/// Unlike the trading modes, the close button here returns without clearing the cached object.
	/// </summary>
	void LibrarySet ()
	{
        Singleton<MsgHandler>.Instance.ViewItemDetailResult += DisplayDialogItemInfo;
		Singleton<MsgHandler>.Instance.ItemSellResult += OnSellItemFinish;

		SetOnClick(btnClose, BackToPreView, UIHandler.eEventDelegateType.Delegate, false);

        UIDialogItemInfoHandler.State = UIItemInfoDialogHandler.eState.ItemLibrary;
        UIDialogItemInfoHandler.OnClickBtnConfirm = OnClickBtnSell;

        UIScrollViewHandler.State = UIItemCellInStorageHandler.eState.ItemLibrary;
        UIScrollViewHandler.OnToggleCell = OnToggleItemCellInStorag;

		if (GameWorld.MyGuild.ItemList.Count > fixedAmount) 
        {
			UITabSortHandler.CurTabSort = StartTabSort;
        }

		UITabSortHandler.OnToogleTab = OnToogleSortTab;
		// In local settings the parent of the sell button is hidden, so the dialog offers no sell
		// action.
		if (SettingManager.Local) 
		{
			UIDialogItemInfoHandler.btnConfirm.transform.parent.gameObject.SetActive (false);
		}
        
        DisplayItemStorag();
        DisplayCoin();
    }

	void LibraryOnDestroySet ()
	{
		Singleton<MsgHandler>.Instance.ViewItemDetailResult -= DisplayDialogItemInfo;
		Singleton<MsgHandler>.Instance.ItemSellResult -= OnSellItemFinish;
		// Sends the items last shown under sort_new so their new tag is cleared.
		CClientSendMessage.SendItemCleanNewTag (newFlagItemList);
}
		
    /// <summary>
    /// Only activation opens the detail dialog; deselecting a cell does nothing.
    /// </summary>
    void OnToggleItemCellInStorag(ActorItem iItem, bool iActive)
    {
        if (!iActive)
            return;

        mSelectedItem = iItem;
        DisplayDialogItemInfo();
    }

    /// <summary>
    /// The reply arrives through ItemSellResult, which LibrarySet routes to OnSellItemFinish.
    /// </summary>
    void OnClickBtnSell()
    {
        CClientSendMessage.SendItemSell(mSelectedItem);
    }

    /// <summary>
    /// Refreshes the coins and the list. DisplayItemStorag already disables the dialog, and it is
    /// disabled again here.
    /// </summary>
    void OnSellItemFinish()
    {
        DisplayCoin();
        DisplayItemStorag();
        UIDialogItemInfoHandler.Disable();
    }

	/// <summary>
	/// mTownDC is fetched first because UpdateConfirmBtn, UpdateNowGood and the cell handlers all
	/// use it. Close clears the cached object, so the next Start with a null cache falls back to
	/// LIBRARY.
	/// </summary>
	void StallSet ()
	{
        mTownDC = this.GetHandler<UITownDataController>();

        Singleton<MsgHandler>.Instance.ViewItemDetailResult += DisplayDialogItemInfo;

        UIDialogItemInfoHandler.State = UIItemInfoDialogHandler.eState.ItemStall;
        UIDialogItemInfoHandler.OnClickBtnConfirm = OnClickBtnConfirmToStall;

        UIScrollViewHandler.State = UIItemCellInStorageHandler.eState.ItemStall;
        UIScrollViewHandler.OnToggleClick = OnToggleClick_StallCell;

        if (GameWorld.MyGuild.ItemList.Count > fixedAmount)  
        {
            UITabSortHandler.CurTabSort = StartTabSort;
        }

        UITabSortHandler.OnToogleTab = OnToogleSortTab;

        UpdateConfirmBtn(mTownDC.GetNowGoodsCount(nowLibraryType));

        SetOnClick(btnClose, ()=> 
        {
            Singleton<UIManager>.Instance.SetCacheObject(null);
			BackToPreView();
        }, UIHandler.eEventDelegateType.Delegate, false);

        DisplayItemStorag();
        DisplayCoin();

		UpdateNowGood (nowLibraryType);
    }

	void StallOnDestroySet ()
	{
		Singleton<MsgHandler>.Instance.ViewItemDetailResult -= DisplayDialogItemInfo;
	}

    /// <summary>
    /// 最底層按鈕確認更新
    /// </summary>
    /// <param name="_count">Count.</param>
    void UpdateConfirmBtn(int _count)
    {
        // The button label depends on the mode: 3 pending goods in STALL or EXCHANGEGOODS show it
        // with the sale label, ORDERGOODS uses the order label, and 0 hides it. Any other mode
        // with a count above 0 shows the button with an empty label.
        if (_count > 0)
        {        
            string _text = string.Empty;
            if (nowLibraryType == eLibraryHandleType.STALL || nowLibraryType == eLibraryHandleType.EXCHANGEGOODS) {
                _text = "確定販售";
            } else if (nowLibraryType == eLibraryHandleType.ORDERGOODS) {
                _text = "確定求購";
            }
            UIDialogItemInfoHandler.DisplayConfirmBtn(true);
            SetText(UIDialogItemInfoHandler.btnConfirm_Text, _text, false);
        }
        else
        {
            UIDialogItemInfoHandler.DisplayConfirmBtn(false);
        }
    }

    /// <summary>
    /// 打亮已存在的物品
    /// </summary>
	void UpdateNowGood(eLibraryHandleType _type)
	{
		// Cells whose item FindGoods reports with isNew false get the ring icon. The ring is never
		// turned off here.
		if (_type == eLibraryHandleType.LIBRARY) {
			return;
		}			

        foreach (var data in UIScrollViewHandler.CellList.Keys)
        {
			bool isNew = false;
            mTownDC.FindGoods(data, _type, ref isNew);
            if (!isNew)
            {
                UIScrollViewHandler.CellList[data].EnableRingIcon(true);
            }
        }
    }

    /// <summary>
    /// 點擊確定設置攤位
    /// </summary>
    void OnClickBtnConfirmToStall()
    {
        // Marks the stall as the player's own before switching to the stall view.
        mTownDC.SetStallType(UITownStallHandler.eStallType.SELF);
		SwitchView(eUIView.Town_Stall);
    }

    void OnToggleClick_StallCell(ActorItem _item)
    {
        UpdateConfirmBtn(mTownDC.GetNowGoodsCount(nowLibraryType));
        mSelectedItem = _item;
        DisplayDialogItemInfo();

        // Opening the adjust box requires VIPLevel to be at least the stall start level. Otherwise
        // a VIP box reports the required level, after the detail dialog has already been shown.
        if (GameWorld.MyGuild.VIPLevel >= Stall.EnableStartStallVipLevel())
        {
            UI_Box_Business.gameObject.SetActive(true);
            UI_Box_Business.AddReturnGoodHandler((StallGoods _good, bool _confirm) =>
            {
                // Confirm adds the returned goods and cancel removes them by item ID. The cell
                // ring follows the confirm flag, and the button is recounted.
                if (_confirm)
                {
                    mTownDC.AddGoods(_good);
                }
                else
                {
                    mTownDC.RemoveGoods(_good.GoodsItem.ItemID, nowLibraryType);
                }

                UIScrollViewHandler.EnableCellOfRingIcon(_item, _confirm);
                UpdateConfirmBtn(mTownDC.GetNowGoodsCount(nowLibraryType));
            });

            UI_Box_Business.SetLibraryType(nowLibraryType);
            bool isNew = false;

            // The as-cast yields null when what FindGoods returns is not a StallGoods, and that
            // null is passed on to the box.
            var tempStallGood = mTownDC.FindGoods (_item, nowLibraryType, ref isNew) as StallGoods;
            UI_Box_Business.Display(tempStallGood, isNew);
        }else
        {
            Singleton<UIManager>.Instance.DisplayVipBox("Vip等級不太足 : " + Stall.EnableStartStallVipLevel(), null);
        }
       
    }

	void SaleSet ()
	{
		mTownDC = this.GetHandler<UITownDataController>();

		Singleton<MsgHandler>.Instance.ViewItemDetailResult += DisplayDialogItemInfo;

		UIDialogItemInfoHandler.State = UIItemInfoDialogHandler.eState.ViewMyGoods;
		UIDialogItemInfoHandler.OnClickBtnConfirm = OnClickBtnConfirmToSale;

		UIScrollViewHandler.State = UIItemCellInStorageHandler.eState.ItemGoods;
		UIScrollViewHandler.OnToggleClick = OnToggleClick_SaleCell;

		if (GameWorld.MyGuild.ItemList.Count > fixedAmount) 
		{
			UITabSortHandler.CurTabSort = StartTabSort;
		}

		UITabSortHandler.OnToogleTab = OnToogleSortTab;

		UpdateConfirmBtn(mTownDC.GetNowGoodsCount(nowLibraryType));

		SetOnClick(btnClose, ()=> 
		                    {
			Singleton<UIManager>.Instance.SetCacheObject(null);
			BackToPreView();
		}, UIHandler.eEventDelegateType.Delegate, false);

		DisplayItemStorag();
		DisplayCoin();

		UpdateNowGood (nowLibraryType);
	}

	void SaleOnDestroySet ()
	{
		Singleton<MsgHandler>.Instance.ViewItemDetailResult -= DisplayDialogItemInfo;
	}
    /// <summary>
    /// 點擊確定商品（賣）
    /// </summary>
    void OnClickBtnConfirmToSale()
    {
        // bussinessType is set inside the completion callback, before the view switches.
        mTownDC.UI_SendSubmitSellGoods(UITownDataController.eBussinessType.MY_SALES, () =>
        {
            mTownDC.bussinessType = UITownDataController.eBussinessType.MY_SALES;
			SwitchView(eUIView.Town_Business);
        });
    }
		
    /// <summary>
    /// Unlike stall mode, selling goods has no VIP check.
    /// </summary>
    void OnToggleClick_SaleCell(ActorItem _item)
    {
        mSelectedItem = _item;
        DisplayDialogItemInfo();
        UI_Box_Business.gameObject.SetActive(true);
        UI_Box_Business.AddReturnGoodHandler((GoodsSubmit _good, bool _confirm) =>
        {
            if (_confirm)
            {
                mTownDC.AddGoods(_good);
            }
            else
            {
                mTownDC.RemoveGoods(_good.ItemId, nowLibraryType);
            }

            UIScrollViewHandler.EnableCellOfRingIcon(_item, _confirm);
            UpdateConfirmBtn(mTownDC.GetNowGoodsCount(nowLibraryType));
        });

        UI_Box_Business.SetLibraryType(nowLibraryType);
        bool isNew = false;
        var tempStallGood = mTownDC.FindGoods(_item, nowLibraryType, ref isNew) as GoodsSubmit;
        UI_Box_Business.Display(tempStallGood, isNew);
    }

	void OrderSet ()
	{
		mTownDC = this.GetHandler<UITownDataController>();

		// The order list is replaced with an empty one every time order mode opens.
		mTownDC.myOrderList = new List<OrderSubmit> ();
		Singleton<MsgHandler>.Instance.ViewItemDetailResult += DisplayDialogItemInfo;

		UIDialogItemInfoHandler.State = UIItemInfoDialogHandler.eState.ViewMyOrders;
		UIDialogItemInfoHandler.OnClickBtnConfirm = OnClickBtnConfirmToOrder;

		UIScrollViewHandler.State = UIItemCellInStorageHandler.eState.ItemOrder;
		UIScrollViewHandler.OnToggleClick = OnToggleClick_OrderCell;

		if (GameWorld.MyGuild.ItemList.Count > fixedAmount) 
		{
			UITabSortHandler.CurTabSort = StartTabSort;
		}

		UITabSortHandler.OnToogleTab = OnToogleSortTab;

		UpdateConfirmBtn(mTownDC.GetNowGoodsCount(nowLibraryType));

		SetOnClick(btnClose, ()=> 
		                    {
			Singleton<UIManager>.Instance.SetCacheObject(null);
			BackToPreView();
		}, UIHandler.eEventDelegateType.Delegate, false);

		DisplayItemStorag();
		DisplayCoin();

		UpdateNowGood (nowLibraryType);
	}

	void OrderOnDestroySet ()
	{
		Singleton<MsgHandler>.Instance.ViewItemDetailResult -= DisplayDialogItemInfo;
	}

    /// <summary>
    /// 點擊確定求購
    /// </summary>
    void OnClickBtnConfirmToOrder()
    {
        mTownDC.UI_SendSubmitSellGoods(UITownDataController.eBussinessType.MY_ORDERS, () =>
        {
            mTownDC.bussinessType = UITownDataController.eBussinessType.MY_ORDERS;
			SwitchView(eUIView.Town_Business);
        });
    }

    void OnToggleClick_OrderCell(ActorItem _item)
    {
        mSelectedItem = _item;
        DisplayDialogItemInfo();

        // Blocks when the pending order goods plus the existing orders exceed the limit. With a
        // limit of 5, 3 pending and 3 existing give 6 and block, while 2 and 3 give 5 and pass.
        // The detail dialog has already been shown by this point.
        if(mTownDC.GetNowGoodsCount(eLibraryHandleType.ORDERGOODS) + mTownDC.orderList.Count > ExchangeGoods.EnableOrderCount())
        {
            Singleton<UIManager>.Instance.DisplayVipBox("Vip等級不夠只能掛五張", null);
            return;
        }

       
        UI_Box_Business_Order.gameObject.SetActive(true);
        UI_Box_Business_Order.AddReturnGoodHandler((OrderSubmit _order, bool _confirm) =>
        {
            if (_confirm)
            {
                mTownDC.AddGoods(_order);
            }
            else
            {
                // Removal always uses ORDERGOODS, whatever nowLibraryType holds.
                mTownDC.RemoveGoods(_order.OrderItem.ItemID, eLibraryHandleType.ORDERGOODS);
            }

            UIScrollViewHandler.EnableCellOfRingIcon(_item, _confirm);
            UpdateConfirmBtn(mTownDC.GetNowGoodsCount(nowLibraryType));
        });

        UI_Box_Business_Order.SetLibraryType(nowLibraryType);
        bool isNew = false;

        var tempStallGood = mTownDC.FindGoods(_item, eLibraryHandleType.ORDERGOODS, ref isNew) as OrderSubmit;
        // The order box is displayed only after the price request calls back, with the price cast
        // to long.
        mTownDC.UI_SendGetPurchaseGoodsPrice(_item, (_price) =>
        {
            UI_Box_Business_Order.Display(tempStallGood, (long)_price, isNew);
        });
    }

    /// <summary>
    /// The gold label shows Money1 plus Money2, so 100 and 50 display as 150. The silver label
    /// shows Money3 alone.
    /// </summary>
    void DisplayCoin()
    {
        SetText(labCoinGold, GameWorld.MyGuild.Money1 + GameWorld.MyGuild.Money2, false);
        SetText(labCoinSilver, GameWorld.MyGuild.Money3, false);
    }

    /// <summary>
    /// Once sorting has started, the source list depends on the mode. STALL and EXCHANGEGOODS use
    /// the sellable list, ORDERGOODS uses the orderable list, and library mode uses the full sorted
    /// list and records the sort_new result. The info dialog is always disabled afterwards.
    /// </summary>
    void DisplayItemStorag()
    {
        List<ActorItem> tempList;
        if (mIsSort)
        {
			if (nowLibraryType == eLibraryHandleType.STALL) 
			{
				tempList = GameWorld.MyGuild.GetAvaliSellItemListBySortType (UITabSortHandler.CurTabSort);
			}
			else if(nowLibraryType == eLibraryHandleType.EXCHANGEGOODS)
			{
				tempList = GameWorld.MyGuild.GetAvaliSellItemListBySortType (UITabSortHandler.CurTabSort);
			}
			else if(nowLibraryType == eLibraryHandleType.ORDERGOODS)
			{
				tempList = GameWorld.MyGuild.GetAvaliOrderItemListBySortType (UITabSortHandler.CurTabSort);
			}
			else 
			{
	            tempList = GameWorld.MyGuild.GetItemListBySortType(UITabSortHandler.CurTabSort);
	            if (UITabSortHandler.CurTabSort == e_type_item_sort.sort_new)
				{
					newFlagItemList = tempList;
				}
			}
			
        }
        else
        {
            tempList = GameWorld.MyGuild.ItemList.Values.ToList();
        }
        UIScrollViewHandler.Display(tempList.ToArray());

        UIDialogItemInfoHandler.Disable();
    }

    void DisplayDialogItemInfo()
    {
        UIDialogItemInfoHandler.Display(mSelectedItem);
        // In non-local settings the confirm button is hidden for items at ITEM_POS_TYPE_ROLE. The
        // stall cell handler calls this after UpdateConfirmBtn, so this check decides the button
        // until the adjust box reports back.
        if (!SettingManager.Local)
        {
            bool _isEquip = mSelectedItem.GetItemSite() == e_type_item_pos.ITEM_POS_TYPE_ROLE;
            UIDialogItemInfoHandler.DisplayConfirmBtn(!_isEquip);
        }
    }
}
