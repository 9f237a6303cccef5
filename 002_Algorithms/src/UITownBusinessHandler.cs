/*
 * Runs the town exchange screen in one of four modes, read from the data controller's
 * bussinessType: the player's own sales, the player's own orders, browsing goods for sale, or
 * browsing buy orders. Start takes the shared UITownDataController, wires the buttons, shows the
 * objects for the mode, then draws coins and the list. Every search, sort, item-type and grade
 * button sends a query through the controller with UpdateAllCell, or a lambda ending in it, as the
 * reply callback. The list is therefore redrawn from the controller's saleList or orderList only
 * after data returns. The isSearch flag decides whether the search button searches or cancels.
 */
using UnityEngine;
using System;

/// <summary>
/// Grid of order rows, used for MY_ORDERS and ORDERS.
/// </summary>
[Serializable]
public class UITownBusinessItemInfo : UIGridWithValueHandle<UITownBusiness_Cell_ItemInfo, Order>
{ }
/// <summary>
/// Grid of goods rows, used for MY_SALES and BUY.
/// </summary>
[Serializable]
public class UITownBusinessItemInfo_Sale : UIGridWithValueHandle<UITownBusiness_Cell_ItemInfo_Sale, Goods>
{ }
public class UITownBusinessHandler : UIHandler
{
    public Collider Close;
    public GameObject BMP_Title_Town_Business_Buy;
    public GameObject BMP_Title_Town_Business_Order;
    public GameObject BMP_Title_Town_Business_Sell;
    public GameObject BMP_Title_Town_Business_Form;
    //檢視項目
    public UIItemTabSortHandler UI_Page_Item_Tab;
    public UIItemTabGradeHandler UI_Value_Tab;
    public UIItemInfoDialogHandler UI_Item_Info;
    //檢視交易單
    public GameObject UI_User_Info;
    public UILabel UI_Coin_Gold;
    public UILabel UI_Coin_Silver;
    public GameObject UI_Search;
    public Collider BTN_Search;
    public UILabel Label_Search;
    public UISprite Spr_Search;
    public GameObject UI_AddOrder;
    public Collider BTN_AddOrder;
    public UILabel Label_AddOrder;
    public UILabel Label_Page_Number;
    public UILabel Label_Page_Total;

    public GameObject UI_BTN_Sort;
    public UIBtnWithEnumLabSprHandle BTN_Sort_Combat;
    public UIBtnWithEnumLabSprHandle BTN_Sort_Job;
    public UIBtnWithEnumLabSprHandle BTN_Sort_Amount;
    public UIBtnWithEnumLabSprHandle BTN_Sort_UnitPrice;
    public UIBtnWithEnumLabSprHandle BTN_Sort_TotalPrice;
    public UITownBusinessItemInfo UI_Page_Content_ScrollView;
    public UITownBusinessItemInfo_Sale UI_Page_Content_ScrollView_Sale;

    //已選取交易店
    public GameObject UI_SelectedItems;
    public Collider BTN_SelectedItems;
    public UITownBussinessFunctionHandler UI_Buy_Item;
    public UITownBussinessFunctionHandler UI_Remove_Item;
    public UITownBusinessSearchHandler UI_Buy_Search;
    public UITownBusinessSearchHandler UI_Order_Search;

    UITownDataController mTownDC;
    /// <summary>
    /// True from the moment a search is sent until it is cancelled; UpdateSearchBtnStatus reads it
    /// to pick the search button's label, icon and click handler.
    /// </summary>
    bool isSearch;
    void Start()
    {
        // Cells are taken into custody before anything is displayed into the grids; mTownDC must
        // be set before SetBtnAction and DefaultObjectSet, since both read it.
        UI_Page_Content_ScrollView.CustodyCell();
        UI_Page_Content_ScrollView_Sale.CustodyCell();
        mTownDC = GetHandler<UITownDataController>();
        SetBtnAction();
        DefaultObjectSet();
        UpdateMyCoin();
        UpdateAllCell();
    }
    /// <summary>
    /// Only switches objects on for the current mode; objects a branch does not name keep whatever
    /// state they had, and a mode outside these four changes nothing.
    /// </summary>
    void DefaultObjectSet()
    {
        // Own sales and own orders have no paging or filter tabs, and show the add button in place
        // of search.
        if (mTownDC.bussinessType == UITownDataController.eBussinessType.MY_SALES)
        {
            Label_Page_Number.parent.gameObject.SetActive(false);
            UI_Page_Item_Tab.gameObject.SetActive(false);
            UI_Value_Tab.gameObject.SetActive(false);
            BMP_Title_Town_Business_Sell.SetActive(true);
            UI_AddOrder.SetActive(true);
            SetText(Label_AddOrder, "新增物品");
        }
        else if (mTownDC.bussinessType == UITownDataController.eBussinessType.MY_ORDERS)
        {
            Label_Page_Number.parent.gameObject.SetActive(false);
            UI_Page_Item_Tab.gameObject.SetActive(false);
            UI_Value_Tab.gameObject.SetActive(false);
            BMP_Title_Town_Business_Order.SetActive(true);
            UI_AddOrder.SetActive(true);
            SetText(Label_AddOrder, "追加訂單");
        }
        else if (mTownDC.bussinessType == UITownDataController.eBussinessType.BUY)
        {
            Label_Page_Number.parent.gameObject.SetActive(true);
            UI_Page_Item_Tab.gameObject.SetActive(true);
            UI_Value_Tab.gameObject.SetActive(true);
            BMP_Title_Town_Business_Buy.SetActive(true);
            UI_Search.SetActive(true);
        }
        else if (mTownDC.bussinessType == UITownDataController.eBussinessType.ORDERS)
        {
            Label_Page_Number.parent.gameObject.SetActive(true);
            UI_Page_Item_Tab.gameObject.SetActive(true);
            UI_Value_Tab.gameObject.SetActive(true);
            BMP_Title_Town_Business_Order.SetActive(true);
            UI_Search.SetActive(true);
        }
    }
    void UpdateMyCoin()
    {
        SetText(UI_Coin_Gold, GameWorld.MyGuild.Money1);
        SetText(UI_Coin_Silver, GameWorld.MyGuild.Money3);
    }
    void UpdatePage()
    {
        // Own lists have no paging, so the page labels and the coin refresh below are skipped for
        // them.
        if (mTownDC.bussinessType == UITownDataController.eBussinessType.MY_ORDERS || mTownDC.bussinessType == UITownDataController.eBussinessType.MY_SALES) return;
        int nowPage = -1;
        int totalPage = -1;
        // GetNowPage fills both values by ref; the -1 start values are shown only if it leaves
        // them unchanged.
        mTownDC.GetNowPage(ref nowPage, ref totalPage);
        SetText(Label_Page_Number, nowPage);
        SetText(Label_Page_Total, Singleton<GameText>.Instance.GetText(eGameText.DIVISION, totalPage));
        UpdateMyCoin();
    }
    public void SetBtnAction()
    {
        SetOnClick(Close, () =>
        {
            SwitchView(eUIView.Town);
        });
        // Binds BTN_Search to either search or cancel, according to isSearch.
        UpdateSearchBtnStatus();
        SetOnClick(BTN_AddOrder, BtnAddSomething);
        // Each sort button passes the non-_desc value of its pair; GetNowWantToChangeSortType
        // flips it to the other direction when the same column is clicked again.
        SetOnClick(BTN_Sort_Combat.btn, () => BtnSortGoods(e_type_ExchangeRank.Rank_fightValue));
        SetOnClick(BTN_Sort_Amount.btn, () => BtnSortGoods(e_type_ExchangeRank.Rank_count));
        SetOnClick(BTN_Sort_UnitPrice.btn, () => BtnSortGoods(e_type_ExchangeRank.Rank_price));
        SetOnClick(BTN_Sort_TotalPrice.btn, () => BtnSortGoods(e_type_ExchangeRank.Rank_total));

        // Assigning with = replaces any earlier tab handler instead of adding another.
        UI_Page_Item_Tab.OnToogleTab = BtnItemTypeChange;
        UI_Value_Tab.OnToogleTab = BtnQualityChange;
    }
    void UpdateSearchBtnStatus()
    {
        if (isSearch)
        {
            SetText(Label_Search, "取消搜尋");
            Spr_Search.enabled = false;
            SetOnClick(BTN_Search, CancelSearch);
        }
        else
        {
            SetText(Label_Search, "搜尋");
            Spr_Search.enabled = true;
            SetOnClick(BTN_Search, BtnSearch);
        }
    }
    /// <summary>
    /// Picks the sort to request after a sort click. The current sort comes from the order search
    /// for ORDERS, from the sale search for BUY, and from myOwnerSortType for the own lists.
    /// </summary>
    e_type_ExchangeRank GetNowWantToChangeSortType(e_type_ExchangeRank _sortType)
    {
        e_type_ExchangeRank nowSort = e_type_ExchangeRank.Rank_none;
        if (mTownDC.bussinessType == UITownDataController.eBussinessType.ORDERS)
        {
            nowSort = mTownDC.orderSearch.Rank1;
        }
        else if (mTownDC.bussinessType == UITownDataController.eBussinessType.BUY)
        {
            nowSort = mTownDC.saleSearch.Rank1;
        }
        else
        {
            nowSort = mTownDC.myOwnerSortType;
        }
        // With no sort in force, the clicked value is used as given.
        if (nowSort == e_type_ExchangeRank.Rank_none)
        {
            nowSort = _sortType;
        }
        else if (((int)(nowSort) - 1) / 2 == ((int)(_sortType) - 1) / 2)
        {
            // Subtracting 1 and dividing by 2 groups the integer values into pairs 1–2, 3–4 and so
            // on, so this branch runs when the clicked button is in the same pair as the current
            // sort. The odd member then becomes the even one and back. Example: current 3 and
            // clicked 3 gives 4; current 4 and clicked 3 gives 3. The two directions of one sort
            // must sit on consecutive integers, odd first, for a repeat click to flip.
            nowSort = (e_type_ExchangeRank)((int)(nowSort) % 2 == 1 ? (int)nowSort + 1 : (int)nowSort - 1);
        }
        else
        {
            // A click on a different column starts from the value its button passed.
            nowSort = _sortType;
        }
        return nowSort;
    }
    /// <summary>
    /// Clears every arrow, then lights one: spr2 for a non-_desc value and spr1 for a _desc value.
    /// Rank_none, or any value not listed, leaves all arrows off.
    /// </summary>
    void SetSortBtnStatus(e_type_ExchangeRank _sortType)
    {
        SetAllSortBtnStatus(false);
        switch (_sortType)
        {
            case e_type_ExchangeRank.Rank_price:
                BTN_Sort_UnitPrice.spr2.gameObject.SetActive(true);
                break;
            case e_type_ExchangeRank.Rank_price_desc:
                BTN_Sort_UnitPrice.spr1.gameObject.SetActive(true);
                break;
            case e_type_ExchangeRank.Rank_total:
                BTN_Sort_TotalPrice.spr2.gameObject.SetActive(true);
                break;
            case e_type_ExchangeRank.Rank_total_desc:
                BTN_Sort_TotalPrice.spr1.gameObject.SetActive(true);
                break;
            case e_type_ExchangeRank.Rank_count:
                BTN_Sort_Amount.spr2.gameObject.SetActive(true);
                break;
            case e_type_ExchangeRank.Rank_count_desc:
                BTN_Sort_Amount.spr1.gameObject.SetActive(true);
                break;
            case e_type_ExchangeRank.Rank_fightValue:
                BTN_Sort_Combat.spr2.gameObject.SetActive(true);
                break;
            case e_type_ExchangeRank.Rank_fightValue_desc:
                BTN_Sort_Combat.spr1.gameObject.SetActive(true);
                break;
        }
    }
    void SetAllTypeBtnOff()
    {
        UI_Page_Item_Tab.SetAllToggleOff();
    }
    void SetAllQualityBtnOff()
    {
        UI_Value_Tab.SetAllToggleOff();
    }
    void SetAllSortBtnStatus(bool _status)
    {
        SetSortBtnSprStatus(BTN_Sort_Amount, _status);
        SetSortBtnSprStatus(BTN_Sort_Combat, _status);
        SetSortBtnSprStatus(BTN_Sort_Job, _status);
        SetSortBtnSprStatus(BTN_Sort_TotalPrice, _status);
        SetSortBtnSprStatus(BTN_Sort_UnitPrice, _status);
    }
    void SetSortBtnSprStatus(UIBtnWithEnumLabSprHandle _sprHandle, bool _status)
    {
        _sprHandle.spr1.gameObject.SetActive(_status);
        _sprHandle.spr2.gameObject.SetActive(_status);
    }
//====================================更新===========================================================
    public void UpdateAllCell()
    {
        // Each mode shows one list from the controller: goods for MY_SALES and BUY, orders for
        // MY_ORDERS and ORDERS.
        if (mTownDC.bussinessType == UITownDataController.eBussinessType.MY_SALES)
        {
            UI_Page_Content_ScrollView_Sale.Display(mTownDC.saleList);
        }
        else if (mTownDC.bussinessType == UITownDataController.eBussinessType.MY_ORDERS)
        {
            UI_Page_Content_ScrollView.Display(mTownDC.orderList);
        }
        else if (mTownDC.bussinessType == UITownDataController.eBussinessType.BUY)
        {
            // Page markers are added only when the page has rows, so an empty result shows no
            // navigation entries.
            if (mTownDC.saleList.Count > 0)
            {
                AddPageSetting(UITownDataController.eBussinessType.BUY);
            }
            UI_Page_Content_ScrollView_Sale.Display(mTownDC.saleList);
        }
        else if (mTownDC.bussinessType == UITownDataController.eBussinessType.ORDERS)
        {
            if (mTownDC.orderList.Count > 0)
            {
                AddPageSetting(UITownDataController.eBussinessType.ORDERS);
            }
            UI_Page_Content_ScrollView.Display(mTownDC.orderList);
        }
        // Runs after the grid for every mode; UpdatePage itself returns early for the own lists.
        UpdatePage();
    }
    /// <summary>
    /// Adds page-navigation rows straight into the controller's own list, not a copy. Each row is
    /// marked by id -1 and carries the target page number in its count field. A next-page row is
    /// appended when a later page exists, and a previous-page row is inserted at index 0 when the
    /// current page is past 1. Example: page 2 of 3 gives a page-1 row first and a page-3 row last;
    /// page 1 of 1 adds none.
    /// </summary>
    void AddPageSetting(UITownDataController.eBussinessType _type)
    {
        int nowPage = 0;
        int totalPage = 0;
        mTownDC.GetNowPage(ref nowPage, ref totalPage);
        if (nowPage < totalPage && totalPage > 1)
        {
            if (_type == UITownDataController.eBussinessType.BUY)
            {
                mTownDC.saleList.Add(Goods.CreateGoods(new Proto_JavaNet.Goods() { goodsId = -1, goodsCount = nowPage + 1}));
            }
            else
            {
                mTownDC.orderList.Add(Order.CreateOrder(new Proto_JavaNet.PurchaseOrder() { orderId = -1, count = nowPage + 1 }));
            }
        }
        if (totalPage > 1 && nowPage > 1)
        {
            if (_type == UITownDataController.eBussinessType.BUY)
            {
                mTownDC.saleList.Insert(0, Goods.CreateGoods(new Proto_JavaNet.Goods() { goodsId = -1, goodsCount = nowPage - 1 }));
            }
            else
            {
                mTownDC.orderList.Insert(0, Order.CreateOrder(new Proto_JavaNet.PurchaseOrder() { orderId = -1, count = nowPage - 1 }));
            }
        }
    }
//====================================按下按鈕===========================================================
    /// <summary>
    /// 按下取消搜尋按鈕
    /// </summary>
    void CancelSearch()
    {
        // Resends the query with an empty name, job None, -1 for every range and all attribute
        // powers, so no filter is applied; the reply redraws through UpdateAllCell.
        mTownDC.UI_SendFindExchangeGoods(UpdateAllCell, mTownDC.bussinessType, string.Empty, e_type_job.None, -1, -1, -1, -1, -1, -1, e_type_ExchangeAttrPower.AttrPowerType_all);
        // The flag and button flip at once, before the reply arrives.
        isSearch = false;
        UpdateSearchBtnStatus();
    }
    /// <summary>
    /// 按下搜尋按鈕
    /// </summary>
    void BtnSearch()
    {
        // Order searches use the order panel; any mode other than ORDERS gets the buy panel.
        if (mTownDC.bussinessType == UITownDataController.eBussinessType.ORDERS)
        {
            UI_Order_Search.gameObject.SetActive(true);
            UI_Order_Search.Display(mTownDC.bussinessType);
            // Runs when the panel confirms: it sends the query with the panel's filters and only
            // then marks a search as active.
            UI_Order_Search.SetOnClickOrderSearch((OrderSearch _orderSearch) =>
            {
                mTownDC.UI_SendFindExchangeGoods(UpdateAllCell,
                    mTownDC.bussinessType,
                    _orderSearch.Name,
                    (e_type_job)_orderSearch.Job,
                    _orderSearch.FightValueMin,
                    _orderSearch.FightValueMax,
                    _orderSearch.AllMoneyMin,
                    _orderSearch.AllMoneyMax,
                    -1,//no intensify filter
                    -1,//no intensify filter
                    e_type_ExchangeAttrPower.AttrPowerType_all//no attr power filter
                    );
                isSearch = true;
                UpdateSearchBtnStatus();
            });
        }
        else
        {
            UI_Buy_Search.gameObject.SetActive(true);
            UI_Buy_Search.Display(mTownDC.bussinessType);
            UI_Buy_Search.SetOnClickGoodsSearch((GoodsSearch _goodsSearch) =>
            {
                // Goods searches also pass the panel's intensify range and attribute power type,
                // which order searches leave unfiltered.
                mTownDC.UI_SendFindExchangeGoods(UpdateAllCell,
                    mTownDC.bussinessType,
                    _goodsSearch.Name,
                    (e_type_job)_goodsSearch.Job,
                    _goodsSearch.FightValueMin,
                    _goodsSearch.FightValueMax,
                    _goodsSearch.AllMoneyMin,
                    _goodsSearch.AllMoneyMax,
                    _goodsSearch.IntensifyMin,
                    _goodsSearch.IntensifyMax,
                    _goodsSearch.AttrPowerType);
                isSearch = true;
                UpdateSearchBtnStatus();
            });
        }
    }
    void BtnAddSomething()
    {
        // The library's handle type is cached before the view switch: ORDERGOODS when adding to
        // own orders, EXCHANGEGOODS for any other mode.
        if (mTownDC.bussinessType == UITownDataController.eBussinessType.MY_ORDERS)
        {
            Singleton<UIManager>.Instance.SetCacheObject(new object[] { UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS });
        }
        else
        {
            Singleton<UIManager>.Instance.SetCacheObject(new object[] { UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS });
        }
        SwitchView(eUIView.ItemLibrary);
    }
    void BtnSortGoods(e_type_ExchangeRank _sortType)
    {
        // The arrow is lit at once from the computed sort, before the query returns; the list is
        // redrawn only in the reply.
        e_type_ExchangeRank nowSort = GetNowWantToChangeSortType(_sortType);
        SetSortBtnStatus(nowSort);
        mTownDC.UI_SendFindExchangeGoods(mTownDC.bussinessType, nowSort, () =>
        {
            UpdateAllCell();
        });
    }
    void BtnItemTypeChange()
    {
        // A new item type asks again from page 1 with no grade and no sort, so the reply clears
        // the grade tab and the sort arrows to match what was sent.
        mTownDC.UI_SendFindExchangeGoods(
            mTownDC.bussinessType,
            1,
            UI_Page_Item_Tab.CurTabSort,
            e_type_itemGrade.NULL,
            e_type_ExchangeRank.Rank_none, () =>
            {
                SetAllQualityBtnOff();
                SetAllSortBtnStatus(false);
                UpdateAllCell();
            });
    }
    void BtnQualityChange()
    {
        // Only the grade is sent here; the reply clears the sort arrows before redrawing.
        mTownDC.UI_SendFindExchangeGoods(mTownDC.bussinessType, UI_Value_Tab.CurTabGrade, () =>
        {
            SetAllSortBtnStatus(false);
            UpdateAllCell();
        });
    }
}
