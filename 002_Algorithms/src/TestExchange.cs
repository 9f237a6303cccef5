/*
 * Drives the exchange's sell-listing and buy-order requests from a button panel and keeps the
 * latest server replies for later buttons to use. Start attaches nine reply handlers to the
 * MsgHandler singleton. Each button click in OnGUI sends one request through CClientSendMessage,
 * and the answers arrive later through those handlers. Several buttons act on the first entry of a
 * list that only a handler fills: retrieve and find-by-id use mySellGoodsList, buy uses
 * sellGoodsList, retrieve-order and order-by-id use myOrderList, and provide uses orderList. So
 * the matching "find" button has to be answered before the buttons that depend on it.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestExchange : MonoBehaviour
{
    /// <summary>
    /// The page of listings from the last general sell search; the buy button takes its first
    /// entry.
    /// </summary>
    private List<Goods> sellGoodsList;
    /// <summary>
    /// The player's own listings, stored by OnFindMySellGoodsResult after being passed through
    /// SortSellGoodsList.
    /// </summary>
    private List<Goods> mySellGoodsList;
    /// <summary>
    /// The player's own buy orders, stored by OnFindMyOrdersResult after being passed through
    /// SortOrderList.
    /// </summary>
    private List<Order> myOrderList;
    /// <summary>
    /// Orders from the last general order search; the provide button matches guild items against
    /// its first entry.
    /// </summary>
    private List<Order> orderList;

    void Start()
    {
        // Each handler is added with +=, so every enabled instance of this component receives
        // every reply the singleton raises.
        Singleton<MsgHandler>.Instance.SubmitSellGoodsResult += OnSubmitSellGoodsResult;
        Singleton<MsgHandler>.Instance.FindMySellGoodsResult += OnFindMySellGoodsResult;
        Singleton<MsgHandler>.Instance.FindSellGoodsResult += OnFindSellGoodsResult;
        Singleton<MsgHandler>.Instance.FindSellGoodsByIdResult += OnFindSellGoodsByIdResult;
        Singleton<MsgHandler>.Instance.GetPurchasePriceResult += OnGetPurchasePriceResult;
        Singleton<MsgHandler>.Instance.SubmitOrderResult += OnSubmitOrderResult;
        Singleton<MsgHandler>.Instance.FindMyOrderResult += OnFindMyOrdersResult;
        Singleton<MsgHandler>.Instance.FindOrderByIdResult += OnFindOrderByIdResult;
        Singleton<MsgHandler>.Instance.FindOrdersResult += OnFindOrdersResult;
    }

    void Update()
    {

    }

    void OnGUI()
    {
        // All buttons below stack vertically inside a 130 by 350 pixel area whose top-left corner
        // sits 100 pixels from the screen's left and top edges.
        GUILayout.BeginArea(new Rect(100, 100, 130, 350));

        #region 交易所挂售物品

        // GUILayout.Button returns true only in the OnGUI pass that handles the click, so each
        // block sends its request once per click.
        if (GUILayout.Button("提交挂售物品"))
        {
            List<ActorItem> list = ExchangeGoods.FindMyAvailableSellGoods();
            // When the player has nothing that can be listed, nothing is sent and the rest of this
            // OnGUI pass is skipped.
            if (list.Count == 0)
            {
                return;
            }
            GoodsSubmit gds = ExchangeGoods.CreateGoodsSubmit(list[0], 1, 4);
            List<GoodsSubmit> goodsSubmitList = new List<GoodsSubmit>();
            goodsSubmitList.Add(gds);
            // The request takes a list, so several goods can go in one submit; this one holds a
            // single entry built from the first available item.
            CClientSendMessage.SendSubmitSellGoods(goodsSubmitList);
        }
        if (GUILayout.Button("获得自己挂售物品列表"))
        {
            CClientSendMessage.SendFindMySellGoods();
        }
        if (GUILayout.Button("取回挂售物品"))
        {
            // Retrieves the first of the player's own listings, in the order
            // OnFindMySellGoodsResult stored them.
            CClientSendMessage.SendRetrieveSellGoods(mySellGoodsList[0]);
        }
        if (GUILayout.Button("查找挂售物品"))
        {
            // Asks for page index 1 with up to 5 listings, ranked by price and covering every
            // attribute power type; the reply reaches OnFindSellGoodsResult, which fills
            // sellGoodsList.
            GoodsSearch gs = new GoodsSearch();
            gs.PageIndex = 1;
            gs.PageSize = 5;
            gs.Rank1 = e_type_ExchangeRank.Rank_price;
            gs.AttrPowerType = e_type_ExchangeAttrPower.AttrPowerType_all;
            CClientSendMessage.SendFindSellGoods(gs);
        }
        if (GUILayout.Button("通过商品id查找挂售物品"))
        {
            CClientSendMessage.SendFindSellGoodsById(mySellGoodsList[0].GoodsId);
        }
        if (GUILayout.Button("购买挂售物品"))
        {
            // Buys, by its GoodsId, the first listing on the last search page.
            CClientSendMessage.SendBuySellGoods(sellGoodsList[0].GoodsId);
        }
        if (GUILayout.Button("查找物品的参考价格"))
        {
            List<ActorItem> list = ExchangeGoods.FindMyAvailableSellGoods();
            if (list.Count == 0)
            {
                return;
            }
            // The reference price is asked for the first item FindMyAvailableSellGoods returns,
            // and the answer arrives in OnGetPurchasePriceResult.
            CClientSendMessage.SendGetPurchaseGoodsPrice(list[0]);
        }

        #endregion
        #region 交易所求购物品

        if (GUILayout.Button("提交收购订单"))
        {
            List<ActorItem> mtNeedList3 = ExchangeGoods.FindAvailableOrderItems();
            string txt = "可以求购的物品总数：" + mtNeedList3.Count + "\n";
            for (int i = 0; i < mtNeedList3.Count; i++)
            {
                txt += "物品名: " + mtNeedList3[i].GetName() + ", 物品id: " + mtNeedList3[i].ItemID + "\n";
            }
            List<OrderSubmit> orderSubmitList = new List<OrderSubmit>();
            // The order is built for the first item FindAvailableOrderItems returns.
            OrderSubmit submit = ExchangeGoods.CreateOrderSubmit(mtNeedList3[0], 1, 35);
            orderSubmitList.Add(submit);

            CClientSendMessage.SendSubmitOrders(orderSubmitList);
        }
        if (GUILayout.Button("获得自己收购单列表"))
        {
            CClientSendMessage.SendFindMyOrders();
        }
        if (GUILayout.Button("取回求购订单"))
        {
            CClientSendMessage.SendRetrieveOrders(myOrderList[0]);
        }
        if (GUILayout.Button("查找收购订单"))
        {
            // Same paging as the sell search: page index 1, up to 5 orders, ranked by price; the
            // reply fills orderList.
            OrderSearch os = new OrderSearch();
            os.PageIndex = 1;
            os.PageSize = 5;
            os.Rank1 = e_type_ExchangeRank.Rank_price;
            CClientSendMessage.SendFindOrders(os);
        }
        if (GUILayout.Button("通过订单id查找收购单"))
        {
            CClientSendMessage.SendFindOrderById(myOrderList[0].OrderId);
        }
        if (GUILayout.Button("供应物品给某张收购单(求购方通过邮件获得物品)"))
        {
            // Scans the guild's items for the first whose ItemID equals the item wanted by
            // orderList[0] and supplies that one item to that order. The return stops the scan
            // after the first match, and nothing is sent when no item matches.
            foreach (KeyValuePair<long, ActorItem> item in GameWorld.MyGuild.ItemList)
            {
                ActorItem actorItem = item.Value;
                if (actorItem.ItemID == orderList[0].Item.ItemID)
                {
                    CClientSendMessage.SendProvideGoods(orderList[0].OrderId, actorItem);
                    return;
                }
            }
        }

        #endregion

        GUILayout.EndArea();
    }

    void OnSubmitSellGoodsResult(List<Goods> goodsList)
    {
        string text = string.Empty;
        for (int i = 0; i < goodsList.Count; i++)
        {
            text += "商品id:" + goodsList[i].GoodsId + ", 数量:" + goodsList[i].GoodsCount + ", 单价:" + goodsList[i].Money1 + ", 物品名:" + goodsList[i].Item.GetName() + ", 物品id:" + goodsList[i].Item.IndexID + "\n";
        }
    }
    void OnFindMySellGoodsResult(List<Goods> goodsList)
    {
        string text = string.Empty;
        // The replies are passed through SortSellGoodsList with Rank_total_desc before being
        // stored, so index 0 used by the retrieve and find-by-id buttons is the first entry after
        // that ordering.
        ExchangeGoods.SortSellGoodsList(goodsList, e_type_ExchangeRank.Rank_total_desc);
        for (int i = 0; i < goodsList.Count; i++)
        {
            text += "商品id:" + goodsList[i].GoodsId + ", 数量:" + goodsList[i].GoodsCount + ", 单价:" + goodsList[i].Money1 + ", 卖家名:" + goodsList[i].OwnerName
                + ", 剩余时间(秒):" + goodsList[i].Times + ", 手续费:" + goodsList[i].TipMoney1 + ", 物品名:" + goodsList[i].Item.GetName() + ", 物品id:" + goodsList[i].Item.IndexID + "\n";
        }
        mySellGoodsList = goodsList;
    }
    void OnFindSellGoodsResult(int allCount, List<Goods> goodsList)
    {
        string text = string.Empty;
        for (int i = 0; i < goodsList.Count; i++)
        {
            text += "商品id:" + goodsList[i].GoodsId + ", 数量:" + goodsList[i].GoodsCount + ", 单价:" + goodsList[i].Money1 + ", 卖家名:" + goodsList[i].OwnerName
                + ", 剩余时间(秒):" + goodsList[i].Times + ", 手续费:" + goodsList[i].TipMoney1 + ", 物品名:" + goodsList[i].Item.GetName() + ", 物品id:" + goodsList[i].Item.IndexID + "\n";
        }

        sellGoodsList = goodsList;

    }
    void OnFindSellGoodsByIdResult(Goods goods)
    {

    }
    void OnGetPurchasePriceResult(int price)
    {

    }
    void OnSubmitOrderResult(List<Order> orderList)
    {
        string text = "提交订单信息成功。";
        for (int i = 0; i < orderList.Count; i++)
        {
            text += "订单id: " + orderList[i].OrderId + ", 收购金额: " + orderList[i].Money1 + "\n";
        }
    }
    void OnFindMyOrdersResult(List<Order> orderList)
    {
        // As with sell goods, the orders go through SortOrderList with Rank_total_desc before
        // being stored, which decides which order the retrieve and find-by-id buttons pick.
        ExchangeGoods.SortOrderList(orderList, e_type_ExchangeRank.Rank_total_desc);
        myOrderList = orderList;
        string text = "获取我的收购单成功。\n";
        for (int i = 0; i < orderList.Count; i++)
        {
            text += "求购者名字:" + orderList[i].OwerName + ", 金额:" + orderList[i].Money1 + "\n";
        }
    }
    void OnFindOrderByIdResult(Order order)
    {

    }
    void OnFindOrdersResult(int count, List<Order> orderList)
    {
        string text = string.Empty;
        for (int i = 0; i < orderList.Count; i++)
        {
            text += "订单id:" + orderList[i].OrderId + ", 单价:" + orderList[i].Money1 + ", 买家名:" + orderList[i].OwerName + ", 求购商品id:" + orderList[i].Item.ItemID;
        }

        // The parameter has the same name as the field, so this. is needed to store into the field
        // rather than assign the parameter to itself.
        this.orderList = orderList;
    }
}
