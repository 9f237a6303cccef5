/****************************************************
 * 文件：UITownDataController.cs
 * 日期：2017/11/13
 * 功能：交易系统的数据控制器
 * ***************************************************/

using System.Collections.Generic;
using System;
using System.Linq;

using UnityEngine;
/// <summary>
/// Keeps the client-side data behind the stall screen and the exchange (order and sale) screens,
/// and relays requests and server results between the UI and the network layer. Start subscribes
/// one handler per MsgHandler result event, and OnDestroy removes each one. Each public UI_Send
/// method stores a completion callback in a field and sends a request through CClientSendMessage.
/// The matching result handler later replaces or extends a list or count and runs the stored
/// callback. The paged, sort and quality overloads use orderSearch or saleSearch without a null
/// check, so one of the two full filter overloads must have created them first.
/// </summary>
public class UITownDataController : UIHandler
{
    #region 成员
    /// <summary>
    /// 每页显示数量
    /// </summary>
    const int mPageMaxCount = 10;

    /// <summary>
    /// 要交易的摊位内容数据
    /// </summary>
    StallMember mStallMember = new StallMember();

    /// <summary>
    /// 获取摊位内容Action
    /// </summary>
    Action mOnFindStallGoodsFinish;

    /// <summary>
    /// 当前摊位摊位类型
    /// </summary>
    UITownStallHandler.eStallType mStalltype = UITownStallHandler.eStallType.NULL;


    ///角色自己订单数据
    public List<OrderSubmit> myOrderList = new List<OrderSubmit>();
    ///全部角色订单
    public List<Order> orderList = new List<Order>();

    ///角色自己出售数据
    public List<GoodsSubmit> mySaleList = new List<GoodsSubmit>();
    ///全部出售数据
    public List<Goods> saleList = new List<Goods>();

    ///查找请求内容
    public OrderSearch orderSearch = null;
    /// <summary>
    /// Both search objects stay null until one of the two full filter overloads creates them.
    /// GetNowPage and the page, sort and quality overloads dereference them without checking.
    /// </summary>
    public GoodsSearch saleSearch = null;

    ///要统一执行的命令
    System.Action mExchangeOnFinish;
    //多轮购命令
    System.Action<int> mGetPurchasePriceOnFinish;

    ///正在交易的业务类型枚举
    public enum eBussinessType
    {
        ///未执行
        NULL = -1,
        ///我的订单
        MY_ORDERS,
        ///所有订单
        ORDERS,
        ///我的出售
        MY_SALES,
        ///所有出售
        BUY,

        MAX,
    }
    /// <summary>
    /// Set from outside through bussinessType. In this class it is read only by GetNowPage to
    /// choose between orderSearch and saleSearch.
    /// </summary>
    eBussinessType mBussinessType = eBussinessType.NULL;

    /// <summary>
    /// Records how the locally held own-item list was last sorted. It is reset to Rank_none
    /// whenever that list is reloaded or extended from the server.
    /// </summary>
    e_type_ExchangeRank mMyOwnerSortType = e_type_ExchangeRank.Rank_none;

    /// <summary>
    /// Total result count from the last paged search. It is -1 until the first all-orders or
    /// all-sales result arrives.
    /// </summary>
    int mExchangeMaxCount = -1;
    #endregion
    #region MonoUnity

    private void Start()
    {
        // Each += here has a matching -= in OnDestroy. The MsgHandler singleton would otherwise
        // keep calling handlers on a destroyed component.
        Singleton<MsgHandler>.Instance.FindStallGoodsListResult += OnFindStallGoodsListResult;

        // Sale-goods result events; the order result events follow the blank line.
        Singleton<MsgHandler>.Instance.SubmitSellGoodsResult += OnSubmitSellGoodsResult;
        Singleton<MsgHandler>.Instance.FindMySellGoodsResult += OnFindMySellGoodsResult;
        Singleton<MsgHandler>.Instance.FindSellGoodsResult += OnFindSellGoodsResult;
        Singleton<MsgHandler>.Instance.FindSellGoodsByIdResult += OnFindSellGoodsByIdResult;
        Singleton<MsgHandler>.Instance.GetPurchasePriceResult += OnGetPurchasePriceResult;
        Singleton<MsgHandler>.Instance.BuySellGoodsResult += OnBuySellGoodsResult;
        Singleton<MsgHandler>.Instance.RetrieveSellGoodsResult += OnRetrieveSellGoodsResult;

        Singleton<MsgHandler>.Instance.SubmitOrderResult += OnSubmitOrderResult;
        Singleton<MsgHandler>.Instance.FindMyOrderResult += OnFindMyOrdersResult;
        Singleton<MsgHandler>.Instance.FindOrderByIdResult += OnFindOrderByIdResult;              
        Singleton<MsgHandler>.Instance.FindOrdersResult += OnFindOrdersResult;
        Singleton<MsgHandler>.Instance.ProvideGoodsResult += OnProvideGoodsResult;
        Singleton<MsgHandler>.Instance.RetrieveOrderResult += OnRetrieveOrderResult;
    }

    private void OnDestroy()
    {
        // Mirrors Start one for one. A new subscription added there needs its removal added here.
        Singleton<MsgHandler>.Instance.FindStallGoodsListResult -= OnFindStallGoodsListResult;

        Singleton<MsgHandler>.Instance.SubmitSellGoodsResult -= OnSubmitSellGoodsResult;
        Singleton<MsgHandler>.Instance.FindMySellGoodsResult -= OnFindMySellGoodsResult;
        Singleton<MsgHandler>.Instance.FindSellGoodsResult -= OnFindSellGoodsResult;
        Singleton<MsgHandler>.Instance.FindSellGoodsByIdResult -= OnFindSellGoodsByIdResult;
        Singleton<MsgHandler>.Instance.GetPurchasePriceResult -= OnGetPurchasePriceResult;
        Singleton<MsgHandler>.Instance.BuySellGoodsResult -= OnBuySellGoodsResult;
        Singleton<MsgHandler>.Instance.RetrieveSellGoodsResult -= OnRetrieveSellGoodsResult;

        Singleton<MsgHandler>.Instance.SubmitOrderResult -= OnSubmitOrderResult;
        Singleton<MsgHandler>.Instance.FindMyOrderResult -= OnFindMyOrdersResult;
        Singleton<MsgHandler>.Instance.FindOrderByIdResult -= OnFindOrderByIdResult;
        Singleton<MsgHandler>.Instance.FindOrdersResult -= OnFindOrdersResult;
        Singleton<MsgHandler>.Instance.ProvideGoodsResult -= OnProvideGoodsResult;
        Singleton<MsgHandler>.Instance.RetrieveOrderResult -= OnRetrieveOrderResult;
    }
    #endregion
    #region 摊位操作相关
    /// <summary>
    /// 设置摊位类型
    /// </summary>
    /// <param name="_type"></param>
    public void SetStallType(UITownStallHandler.eStallType _type)
    {    
        mStalltype = _type;
    }

    /// <summary>
    /// 获取当前摊位类型
    /// </summary>
    /// <returns></returns>
    public UITownStallHandler.eStallType GetStalltype()
    {
        return mStalltype;
    }

    /// <summary>
    /// 发送请求指定摊位数据
    /// </summary>
    /// <param name="_stallOwner">摊位拥有者Id</param>
    /// <param name="_onFinish">当数据更新完后要执行的方法</param>
    public void UI_SendFindStallGoodsList( long _stallOwner,Action _onFinish=null)
    {
        // The player's own stall is described from GameWorld.MyGuild. Any other owner is looked up
        // through the scene's guild search.
        if (_stallOwner == GameWorld.MyGuild.GlobalID)
        {
            mStallMember.stallOwnerId = GameWorld.MyGuild.GlobalID;
            mStallMember.stallName = GameWorld.MyGuild.shop_name;
            mStallMember.stallType = GameWorld.MyGuild.stall_type;
        }
        else
        {
            GameGuild guild = SceneCity.scene_city.FindGuildByNear(_stallOwner);
            mStallMember.stallOwnerId = _stallOwner;
            mStallMember.stallName = guild.shop_name;
            mStallMember.stallType = guild.stall_type;
        }

        // The callback is stored before the request is sent, so the result handler can find it.
        // Calling this again before the result arrives replaces the earlier callback.
        mOnFindStallGoodsFinish = _onFinish;
        CClientSendMessage.SendFindStallGoodsList(_stallOwner);
    }

    /// <summary>
    /// The seller is taken from mStallMember, so UI_SendFindStallGoodsList must have been called
    /// for that stall first.
    /// </summary>
    public void UI_SendStallBuy(StallGoods _item,Action _onFinish=null)
    {
        CClientSendMessage.SendStallBuy(mStallMember.stallOwnerId, _item);
    }

    /// <summary>
    /// 当前要交互的摊位内容
    /// </summary>
    /// <returns></returns>
    public StallMember GetNowStallGoods()
    {
        return mStallMember;
    }

    /// <summary>
    /// 获取当前面板商品数量
    /// </summary>
    /// <param name="_Type"></param>
    /// <returns></returns>
    public int GetNowGoodsCount(UIItemLibraryMainHandler.eLibraryHandleType _Type)
    {
        // STALL, EXCHANGEGOODS and ORDERGOODS map to the stall goods, pending sales and pending
        // orders. A null list or any other type gives 0.
        if (_Type == UIItemLibraryMainHandler.eLibraryHandleType.STALL)
        {
            if (mStallMember.stallGoods != null)
            {
                return mStallMember.stallGoods.Count;
            }
        }
        else if (_Type == UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS)
        {
            if (mySaleList != null)
            {
                return mySaleList.Count;
            }
        }
        else if (_Type == UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS)
        {
            if (myOrderList != null)
            {
                return myOrderList.Count;
            }
        }

        return 0;
    }
    #endregion

    #region 保存操作相关
    /// <summary>
    /// 判断当前数据类型
    /// </summary>
    /// <param name="_typeObject"></param>
    /// <returns></returns>
    public UIItemLibraryMainHandler.eLibraryHandleType GetLibraryType<T>(T _typeObject)
    {
        // Compares exact runtime types, so a subclass of these types falls through to NULL. A null
        // argument throws at GetType.
        if (_typeObject.GetType() == typeof(StallGoods))
        {
            return UIItemLibraryMainHandler.eLibraryHandleType.STALL;
        }
        else if (_typeObject.GetType() == typeof(GoodsSubmit))
        {
            return UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS;
        }
        else if (_typeObject.GetType() == typeof(OrderSubmit))
        {
            return UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS;
        }
        return UIItemLibraryMainHandler.eLibraryHandleType.NULL;
    }

    /// <summary>
    /// 通过背包信息转化成要交互信息
    /// </summary>
    /// <param name="_item">背包内容</param>
    /// <param name="_goodsType">要转成什么类型</param>
    /// <param name="_isNew">true是新建了数据，fasle时是用已存在数据</param>
    /// <returns></returns>
    public object FindGoods(ActorItem _item, UIItemLibraryMainHandler.eLibraryHandleType _goodsType, ref bool _isNew)
    {
        // Looks for an existing entry for the bag item and returns it, or builds a new one. A new
        // entry is not added to any list, and _isNew tells the caller to pass it to AddGoods. The
        // result is typed object and must be cast by the caller.
        int checkNum = -1;

        if (_goodsType == UIItemLibraryMainHandler.eLibraryHandleType.STALL)
        {
            StallGoods resultGoods = null;
            // Stall goods are matched by the bag slot's IndexID against GoodsItem.IndexID.
            checkNum = FindTargetGoodsNum(_item.IndexID, _goodsType);
            //未查到相关信息
            if (checkNum == -1)
            {
                _isNew = true;
                resultGoods = Stall.CreateStallItem(_item,0, 1);
            }
            else
            {
                _isNew = false;
                resultGoods = mStallMember.stallGoods[checkNum];
            }
            return resultGoods;
        }
        else if (_goodsType == UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS)
        {
            GoodsSubmit resultGoods = null;
            // Pending sales are matched by IndexID against GoodsSubmit.ItemId.
            checkNum = FindTargetGoodsNum(_item.IndexID, _goodsType);
            //未查到相关信息
            if (checkNum == -1)
            {
                _isNew = true;
                resultGoods = ExchangeGoods.CreateGoodsSubmit(_item,1, 0);
            }
            else
            {
                _isNew = false;
                resultGoods = mySaleList[checkNum];
            }
            return resultGoods;
        }
        else if (_goodsType == UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS)
        {
            OrderSubmit resultGoods = null;
            // Orders are keyed by ItemID, not IndexID, so two bag entries of the same item resolve
            // to the same pending order.
            checkNum = FindTargetGoodsNum(_item.ItemID, _goodsType);
            //未查到相关信息
            if (checkNum == -1)
            {
                _isNew = true;
                resultGoods = ExchangeGoods.CreateOrderSubmit(_item,1, 0);
            }
            else
            {
                _isNew = false;
                resultGoods = myOrderList[checkNum];
            }
            return resultGoods;
        }
        // Returned for NULL or any other handle type; _isNew is left unchanged.
        return null;
    }

    /// <summary>
    /// 添加商品信息
    /// </summary>
    /// <param name="_stallGood">要添加商品信息</param>
    public void AddGoods<T>(T _stallGood)
    {
        // Removes any entry with the same key first, so each list holds at most one entry per key.
        // Re-adding an edited entry moves it to the end: list [A, B] plus an updated A gives [B,
        // A]. A type that maps to NULL adds nothing.
        UIItemLibraryMainHandler.eLibraryHandleType type = this.GetLibraryType<T>(_stallGood);

        if (type == UIItemLibraryMainHandler.eLibraryHandleType.STALL)
        {
            RemoveGoods((_stallGood as StallGoods).GoodsItem.IndexID, type);
            mStallMember.stallGoods.Add(_stallGood as StallGoods);
        }
        else if (type == UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS)
        {
            // The key passed here must match the one FindTargetGoodsNum compares for the same
            // type, or duplicates would pile up.
            RemoveGoods((_stallGood as GoodsSubmit).ItemId, type);
            mySaleList.Add(_stallGood as GoodsSubmit);
        }
        else if (type == UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS)
        {
            RemoveGoods((_stallGood as OrderSubmit).OrderItem.ItemID, type);
            myOrderList.Add(_stallGood as OrderSubmit);
        }
    }

    /// <summary>
    /// 移除指定商品信息
    /// </summary>
    /// <param name="_indexId">要移除Id</param>
    /// <param name="_type">移除对象</param>
    public bool RemoveGoods( long _indexId, UIItemLibraryMainHandler.eLibraryHandleType _type)
    {
        // Removes only the first match and returns true only when something was removed.
        int tempNum = FindTargetGoodsNum(_indexId, _type);

        //有找到指定对象
        if (tempNum > -1)
        {
            if (_type == UIItemLibraryMainHandler.eLibraryHandleType.STALL)
            {
                mStallMember.stallGoods.RemoveAt(tempNum);
            }
            else if (_type == UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS)
            {
                mySaleList.RemoveAt(tempNum);
            }
            else if (_type == UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS)
            {
                myOrderList.RemoveAt(tempNum);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// 查找已选择的按扭
    /// </summary>
    /// <param name="_indexId">要查找的Id</param>
    /// <param name="_goodsType">目标列表类型</param>
    /// <returns></returns>
    public int FindTargetGoodsNum(long _indexId, UIItemLibraryMainHandler.eLibraryHandleType _goodsType = UIItemLibraryMainHandler.eLibraryHandleType.NULL)
    {
        // A linear scan that returns the index of the first match, or -1. A null list, or the
        // default NULL type, also gives -1.
        int resultNum = -1;

        if (_goodsType == UIItemLibraryMainHandler.eLibraryHandleType.STALL)
        {
            if (mStallMember.stallGoods == null)
            {
                return resultNum;
            }

            for (int i = 0; i < mStallMember.stallGoods.Count; i++)
            {
                if (mStallMember.stallGoods[i].GoodsItem.IndexID == _indexId)
                {
                    resultNum = i;
                    break;
                }                
            }

            return resultNum;
        }
        else if (_goodsType == UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS)
        {
            if (mySaleList == null)
            {
                return resultNum;
            }

            for (int i = 0; i < mySaleList.Count; i++)
            {
                if (mySaleList[i].ItemId == _indexId)
                {
                    resultNum = i;
                    break;
                }
            }

            return resultNum;
        }
        else if (_goodsType == UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS)
        {
            if (myOrderList == null)
            {
                return resultNum;
            }

            for (int i = 0; i < myOrderList.Count; i++)
            {
                if (myOrderList[i].OrderItem.ItemID == _indexId)
                {
                    resultNum = i;
                    break;
                }
            }

            return resultNum;
        }
        return resultNum;
    }
    #endregion
    #region 服务器返回数据

    /// <summary>
    /// 摊位查询数据返回后执行的操作
    /// </summary>
    /// <param name="_goodsSubmit"></param>
    private void OnFindStallGoodsListResult(List<StallGoods> _goodsSubmit)
    {       
        // The server's list object becomes the stall list itself, so later AddGoods and
        // RemoveGoods calls change that same object.
        mStallMember.stallGoods = _goodsSubmit;

        if (mOnFindStallGoodsFinish != null)
        {
            mOnFindStallGoodsFinish();
        }
        // Cleared after the call so the callback fires once per request.
        mOnFindStallGoodsFinish = null;
    }
    #endregion
    #region 交易行数据处理
    /// <summary>
    /// 当前分页的业务类型
    /// </summary>
    public eBussinessType bussinessType
    {
        get { return mBussinessType; }
        set { mBussinessType = value; }
    }


    /// <summary>
    /// 我的物品类表已排序的样式
    /// </summary>
    public e_type_ExchangeRank myOwnerSortType
    {
        get { return mMyOwnerSortType; }
        set { mMyOwnerSortType = value; }
    }
    /// <summary>
    /// 获取当前页数及总页数
    /// </summary>
    /// <param name="_nowPage"></param>
    /// <param name="_maxPage"></param>
    public void GetNowPage (ref int _nowPage,ref int _maxPage )
    {
        // For example, 25 results with 10 per page gives 25 / 10 = 2.5, which rounds up to 3
        // pages. Before any result, -1 / 10 rounds up to 0.
        _maxPage = Mathf.CeilToInt((float)mExchangeMaxCount / (float)mPageMaxCount);
        // Only ORDERS reads orderSearch. Every other business type, including NULL, reads
        // saleSearch, which must not be null.
        if (bussinessType == eBussinessType.ORDERS)
        {
            _nowPage = orderSearch.PageIndex;
        }
        else
        {
            _nowPage = saleSearch.PageIndex;
        }
    }
    /// <summary>
    /// 显示指定页数
    /// </summary>
    /// <param name="_bussinessType"></param>
    /// <param name="_page"></param>
    /// <param name="_onFinish"></param>
    public void UI_SendFindExchangeGoods(eBussinessType _bussinessType,int _page,Action _onFinish)
    {
        // A null callback keeps the one already stored, the same rule AddOnFinishAction applies.
        if (_onFinish != null)
        {
            mExchangeOnFinish = _onFinish;
        }

        // Keeps every other filter of the stored search and changes only the page.
        if (_bussinessType == eBussinessType.ORDERS)
        {
            orderSearch.PageIndex = _page;
            CClientSendMessage.SendFindOrders(orderSearch);
        }
        else
        {
            saleSearch.PageIndex = _page;
            CClientSendMessage.SendFindSellGoods(saleSearch);
        }
    }

    /// <summary>
    /// 依类型排序数据显示
    /// </summary>
    public void UI_SendFindExchangeGoods(eBussinessType _bussinessType, e_type_ExchangeRank _sortType, Action _onFinish)
    {
        // ORDERS and BUY store the new sort in the search and ask the server again, keeping the
        // current page. MY_ORDERS and MY_SALES sort the lists already held, with no request, and
        // run the callback at once. NULL and MAX only store the callback.
        AddOnFinishAction(_onFinish);

        if (_bussinessType == eBussinessType.ORDERS)
        {
            orderSearch.Rank1 = _sortType;         
            UI_SendFindExchangeGoods(_bussinessType);
        }
        else if (_bussinessType == eBussinessType.BUY)
        {
            saleSearch.Rank1 = _sortType;            
            UI_SendFindExchangeGoods(_bussinessType);
        }
        else if (_bussinessType == eBussinessType.MY_ORDERS)
        {
            // Sorts orderList, which holds whichever order result arrived last, since my-orders
            // and all-orders results share it.
            orderList = ExchangeGoods.SortOrderList(orderList, _sortType);
            myOwnerSortType = _sortType;
            CallOnFinishAction();
        }
        else if (_bussinessType == eBussinessType.MY_SALES)
        {
            saleList = ExchangeGoods.SortSellGoodsList(saleList, _sortType);
            myOwnerSortType = _sortType;
            CallOnFinishAction();
        }
    }

    /// <summary>
    /// 依装备品质显示
    /// </summary>
    public void UI_SendFindExchangeGoods(eBussinessType _bussinessType, e_type_itemGrade _qualityType, Action _onFinish)
    {
        AddOnFinishAction(_onFinish);
        if (_bussinessType == eBussinessType.ORDERS)
        {
            // A quality change returns to page 1 and drops the sort, so the results are not read
            // from a page or order chosen under the old filter.
            orderSearch.PageIndex = 1;
            orderSearch.Rank1 = e_type_ExchangeRank.Rank_none;
            orderSearch.Grade = (int)_qualityType;
        }
        else
        {
            saleSearch.PageIndex = 1;
            saleSearch.Rank1 = e_type_ExchangeRank.Rank_none;
            saleSearch.Grade = (int)_qualityType;
        }
        UI_SendFindExchangeGoods(_bussinessType);
    }


    /// <summary>
    /// 依物品类型筛选查询时
    /// </summary>
    public void UI_SendFindExchangeGoods( eBussinessType _bussinessType, int _page , e_type_item_sort _itemType, e_type_itemGrade _qualityType, e_type_ExchangeRank _sortType, Action _onFinish)
    {
        // Builds the search from scratch on first use. This overload and the next are the only
        // places the search objects are created.
        AddOnFinishAction(_onFinish);
        if (_bussinessType == eBussinessType.ORDERS)
        {
            if (orderSearch == null)
            {
                orderSearch = new OrderSearch();
            }
            orderSearch.PageIndex = _page;
            orderSearch.PageSize = mPageMaxCount;
            orderSearch.Rank1 = _sortType;
            orderSearch.Grade = (int)_qualityType;
            orderSearch.SortType = (int)_itemType;
        }
        else
        {
            if (saleSearch == null)
            {
                saleSearch = new GoodsSearch();
            }
            saleSearch.PageIndex = _page;
            saleSearch.PageSize = mPageMaxCount;
            saleSearch.Rank1 = _sortType;
            saleSearch.Grade = (int)_qualityType;
            saleSearch.SortType = (int)_itemType;
        }
        UI_SendFindExchangeGoods(_bussinessType);
    }

    /// <summary>
    /// 依繁改条件查询物品条件
    /// </summary>
    public void UI_SendFindExchangeGoods(Action _onFinish, eBussinessType _bussinessType, string _name, e_type_job _job, int _minFightValue,
        int _maxFightValue, int _minMoney, int _maxMoney, int _minIntensify = -1, int _maxIntensify = -1, e_type_ExchangeAttrPower _attrPower = e_type_ExchangeAttrPower.AttrPowerType_all)
    {
        // Starts a new search on page 1. Sort, grade and category are overwritten so values set by
        // the other overloads are not resent with this search. Intensify and attribute-power
        // bounds apply only to sale searches.
        AddOnFinishAction(_onFinish);
        if (_bussinessType == eBussinessType.ORDERS)
        {
            if (orderSearch == null)
            {
                orderSearch = new OrderSearch();
            }
            orderSearch.PageIndex = 1;
            orderSearch.PageSize = mPageMaxCount;
            orderSearch.Name = _name;
            orderSearch.Job = (int)_job;
            orderSearch.FightValueMin = _minFightValue;
            orderSearch.FightValueMax = _maxFightValue;
            orderSearch.AllMoneyMin = _minMoney;
            orderSearch.AllMoneyMax = _maxMoney;
            orderSearch.Rank1 = e_type_ExchangeRank.Rank_none;
            orderSearch.Grade = -1;
            orderSearch.SortType = -1;
        }
        else
        {
            if (saleSearch == null)
            {
                saleSearch = new GoodsSearch();
            }
            saleSearch.PageIndex = 1;
            saleSearch.PageSize = mPageMaxCount;
            saleSearch.Name = _name;
            saleSearch.Job = (int)_job;
            saleSearch.FightValueMin = _minFightValue;
            saleSearch.FightValueMax = _maxFightValue;
            saleSearch.AllMoneyMin = _minMoney;
            saleSearch.AllMoneyMax = _maxMoney;
            saleSearch.IntensifyMin = _minIntensify;
            saleSearch.IntensifyMax = _maxIntensify;            
            saleSearch.AttrPowerType = _attrPower;
            saleSearch.Rank1 = e_type_ExchangeRank.Rank_none;
            saleSearch.Grade = -1;
            saleSearch.SortType = -1;
        }
        UI_SendFindExchangeGoods(_bussinessType);
    }
    /// <summary>
    /// Resends the stored search unchanged. The overloads call it after editing the search, and the
    /// result handlers call it to refresh a list.
    /// </summary>
    private void UI_SendFindExchangeGoods(eBussinessType _bussinessType)
    {
        if (_bussinessType == eBussinessType.ORDERS)
        {
            CClientSendMessage.SendFindOrders(orderSearch);
        }
        else
        {
            CClientSendMessage.SendFindSellGoods(saleSearch);
        }
    }

    ///发送查询自己的订单
    public void UI_SendFindMySell(eBussinessType _bussinessType, Action _onFinish)
    {
        // MY_ORDERS asks for the player's orders; any other type asks for the player's sale goods.
        AddOnFinishAction(_onFinish);
        if (_bussinessType == eBussinessType.MY_ORDERS)
        {
            CClientSendMessage.SendFindMyOrders();
        }
        else
        {
            CClientSendMessage.SendFindMySellGoods();
        }
    }

    //提交订单
    public void UI_SendSubmitSellGoods(eBussinessType _bussinessType, Action _onFinish)
    {
        // Sends the whole pending list. The list is not cleared here, and the server's reply is
        // appended to orderList or saleList by the submit handlers.
        AddOnFinishAction(_onFinish);
        if (_bussinessType == eBussinessType.MY_ORDERS)
        {
            CClientSendMessage.SendSubmitOrders(myOrderList);
        }
        else
        {
            CClientSendMessage.SendSubmitSellGoods(mySaleList);
        }
    }

    /// <summary>
    /// 取出物品
    /// </summary>
    /// <param name="_bussinessType">交易的模式</param>
    /// <param name="_id">要取出物品的Id</param>
    /// <param name="_onFinish">当取出一个Goods后要执行的方案</param>
    public void UI_SendRetrieveGoods(eBussinessType _bussinessType, long _id, Action _onFinish)
    {
        AddOnFinishAction(_onFinish);
        if (_bussinessType == eBussinessType.MY_ORDERS)
        {
            // Searches orderList, which holds the last order result of either kind. If no order
            // has this id, nothing is sent, but the callback is still stored.
            Order order = orderList.Where(_order => _order.OrderId == _id).FirstOrDefault();
            if (order != null)
            {
                CClientSendMessage.SendRetrieveOrders(order);
            }
        }
        else
        {
            // The same lookup for sales, against saleList; an unknown id sends nothing.
            Goods goods = saleList.Where(_goods => _goods.GoodsId == _id).FirstOrDefault();
            if (goods != null)
            {                
                CClientSendMessage.SendRetrieveSellGoods(goods);
            }
        }
    }

    /// <summary>
    /// 购买出售内容
    /// </summary>
    /// <param name="_id"></param>
    public  void UI_SendBuySellGoods(long _id, Action _onFinish)
    {
        // The refresh after a purchase is started by OnBuySellGoodsResult, which resends the
        // stored sale search.
        AddOnFinishAction(_onFinish);
        CClientSendMessage.SendBuySellGoods(_id);        
    }

    /// <summary>
    /// 提交物品
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_item"></param>
    /// <param name="_onFinish"></param>
    public void UI_SendProvideGoods(long _id,ActorItem _item, Action _onFinish)
    {
        // On success, OnProvideGoodsResult resends the current order search, and that result runs
        // this callback.
        AddOnFinishAction(_onFinish);
        CClientSendMessage.SendProvideGoods(_id, _item);
    }

    /// <summary>
    /// 获取回购价格
    /// </summary>
    /// <param name="_item"></param>
    public void UI_SendGetPurchaseGoodsPrice(ActorItem _item,Action<int> _onFinish)
    {
        // Not stored in mExchangeOnFinish, so a price request does not replace the pending
        // exchange callback.
        mGetPurchasePriceOnFinish = _onFinish;
        CClientSendMessage.SendGetPurchaseGoodsPrice(_item);
    }

    /// <summary>
    /// 设置要执行的命令
    /// </summary>
    /// <param name="_onFinish"></param>
    void AddOnFinishAction(Action _onFinish)
    {
        // A null argument leaves the stored callback in place rather than clearing it.
        if (_onFinish != null)
        {
            mExchangeOnFinish = _onFinish;
        }
    }

    /// <summary>
    /// Runs the stored callback without clearing it, so the same callback can run for several
    /// results.
    /// </summary>
    void CallOnFinishAction()
    {
        if (mExchangeOnFinish != null)
        {
            mExchangeOnFinish();
        }
    }

    #region 交易行服务器返回方法
    /// <summary>
    /// 查询订单结果返回
    /// </summary>
    private void OnFindOrdersResult(int count,List<Order> _orderList)
    {
        // Saves the total count for GetNowPage. The list holds only the requested page.
        mExchangeMaxCount = count;
        orderList = _orderList;

        CallOnFinishAction();
    }

    /// <summary>
    /// 查询自己的订单返回
    /// </summary>
    /// <param name="_orderList"></param>
    private void OnFindMyOrdersResult(List<Order> _orderList)
    {       
        // Replaces the shared orderList, so an all-orders page loaded earlier is discarded.
        orderList = _orderList;
        myOwnerSortType = e_type_ExchangeRank.Rank_none;
        CallOnFinishAction();
    }    
    
    /// <summary>
    /// 提交订单结果返回
    /// </summary>
    /// <param name="_orderList"></param>
    private void OnSubmitOrderResult(List<Order> _orderList)
    {
        // Appends the newly created orders instead of reloading. The appended entries are
        // unsorted, so the sort marker is reset.
        orderList.AddRange(_orderList);
        myOwnerSortType = e_type_ExchangeRank.Rank_none;
        CallOnFinishAction();
    }

    /// <summary>
    /// 根据Id查询订单返回
    /// </summary>
    /// <param name="order"></param>
    private void OnFindOrderByIdResult(Order order)
    { }

    /// <summary>
    /// 提交物品返回
    /// </summary>
    private void OnProvideGoodsResult()
    {
        // Resends the stored order search so the current page reflects the supplied goods. The
        // callback runs when that result arrives.
        UI_SendFindExchangeGoods(eBussinessType.ORDERS);
    }

    /// <summary>
    /// 收回物品成功返回
    /// </summary>
    private void OnRetrieveOrderResult()
    {
        // Reloads the player's orders, passing the current callback so it runs again with the new
        // list.
        UI_SendFindMySell(eBussinessType.MY_ORDERS, mExchangeOnFinish);
    }

    private void OnGetPurchasePriceResult(int price)
    {
        // Passes the server's price to the callback from the latest price request.
        mGetPurchasePriceOnFinish(price);
    }
    #endregion 

    #region 交易行服务器返回方法

    /// <summary>
    /// 提交出售结果返回
    /// </summary>
    /// <param name="goodsList"></param>
    private void OnSubmitSellGoodsResult(List<Goods> goodsList)
    {
        // Appends the sale goods the server created from the submitted list and resets the sort
        // marker, as for orders.
        saleList.AddRange(goodsList);
        myOwnerSortType = e_type_ExchangeRank.Rank_none;
        CallOnFinishAction();
    }

    /// <summary>
    /// 查询自己的出售商品返回
    /// </summary>
    /// <param name="goodsList"></param>
    private void OnFindMySellGoodsResult(List<Goods> goodsList)
    {
        // Replaces saleList, which is shared with the all-sales page results.
        saleList = goodsList;
        myOwnerSortType = e_type_ExchangeRank.Rank_none;
        CallOnFinishAction();
    }

    /// <summary>
    /// 查询所有人出售商品返回
    /// </summary>
    /// <param name="allCount"></param>
    /// <param name="goodsList"></param>
    private void OnFindSellGoodsResult(int allCount, List<Goods> goodsList)
    {
        // Saves the total count for paging, as OnFindOrdersResult does for orders.
        mExchangeMaxCount = allCount;
        saleList = goodsList;
        CallOnFinishAction();
    }

    /// <summary>
    /// 根据Id查询出售商品返回
    /// </summary>
    /// <param name="goods"></param>
    private void OnFindSellGoodsByIdResult(Goods goods)
    { }

    /// <summary>
    /// 购买商品返回
    /// </summary>
    private void OnBuySellGoodsResult()
    {
        // Resends the stored sale search, so the page the buyer was viewing is reloaded.
        UI_SendFindExchangeGoods(eBussinessType.BUY);
    }

    /// <summary>
    /// 取回物品成功后返回
    /// </summary>
    private void OnRetrieveSellGoodsResult()
    {
        // Reloads the player's sale goods with the current callback, as OnRetrieveOrderResult does
        // for orders.
        UI_SendFindMySell(eBussinessType.MY_SALES, mExchangeOnFinish);
    }    
    #endregion
    #endregion

    ///要交互的摊位数据
    public class StallMember
    {
        ///要交互的目标人Id
        public long stallOwnerId = -1;

        ///要交互的摊位名称
        public string stallName = string.Empty;

        ///要交互的摊位类型
        public e_type_Stall stallType = e_type_Stall.Stall_type_default;

        ///要交互的摊位内容
        public List<StallGoods> stallGoods = new List<StallGoods>();
    }
}
