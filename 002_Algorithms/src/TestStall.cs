/*
 * Runs the player stall messages from Inspector context menu items: start a stall from the guild's
 * sellable items, list another player's goods, read your own sale log, end the stall and buy.
 * Results arrive through MsgHandler events subscribed in Start. Buying uses the goods list stored
 * by OnFindStallGoodsListResult, so the list request must complete before TestBuyStallGoods is
 * run.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestStall : MonoBehaviour {
    /// <summary>
    /// Only OnFindStallGoodsListResult fills this list, and it stays null until a goods list has
    /// arrived.
    /// </summary>
    List<StallGoods> stallGoodsList;
    public long findWhichPlayer = 50001010;
    public long buyWhichPlayer = 50001010;
    public long buyWhichGoods = 100;

    void Start()
    {
        Singleton<MsgHandler>.Instance.StartStallResult              += OnStallStartResult;
        Singleton<MsgHandler>.Instance.FindStallGoodsListResult      += OnFindStallGoodsListResult;
        Singleton<MsgHandler>.Instance.StallGoodsBoughtNotify        += OnStallGoodsBoughtNotify;
        Singleton<MsgHandler>.Instance.StallGoodsBuyResult           += OnStallGoodsBuyResult;
        Singleton<MsgHandler>.Instance.StallGetLogResult             += OnStallGetLogResult;
        Singleton<MsgHandler>.Instance.StallEndResult                += OnStallEnd;
    }

    void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.StartStallResult              -= OnStallStartResult;
        Singleton<MsgHandler>.Instance.FindStallGoodsListResult      -= OnFindStallGoodsListResult;
        Singleton<MsgHandler>.Instance.StallGoodsBoughtNotify        -= OnStallGoodsBoughtNotify;
        Singleton<MsgHandler>.Instance.StallGoodsBuyResult           -= OnStallGoodsBuyResult;
        Singleton<MsgHandler>.Instance.StallGetLogResult             -= OnStallGetLogResult;
        Singleton<MsgHandler>.Instance.StallEndResult                -= OnStallEnd;
    }

    void Update()
    {

    }

    void OnGUI()
    {
    }

    [ContextMenu("开始摆摊")]
    public void TestStartStall()
    {
        // This local list is separate from the field, so starting a stall does not make its goods
        // available to TestBuyStallGoods.
        List<StallGoods> stallGoodsList = new List<StallGoods>();
        List<ActorItem>  itemList       = GameWorld.MyGuild.GetAvaliSellItemListBySortType(e_type_item_sort.sort_other);
        for (int i = 0; i < itemList.Count; i++)
        {
            // Every sellable item of sort_other goes on the stall with the same arguments, 1 and
            // 1.
            StallGoods stallGoods = Stall.CreateStallItem(itemList[i], 1, 1);
            stallGoodsList.Add(stallGoods);
        }
        CClientSendMessage.SendStallStart("demo的摊位", e_type_Stall.Stall_type_default, stallGoodsList);
    }

    [ContextMenu("获得摆摊物品列表")]
    public void TestFindStallGoodsList()
    {
        CClientSendMessage.SendFindStallGoodsList(findWhichPlayer);
    }

    [ContextMenu("获得自己摆摊的交易记录")]
    public void TestFindMySellLog()
    {
        CClientSendMessage.SendStallGetLog();
    }

    [ContextMenu("结束摆摊")]
    public void TestStallEnd()
    {
        CClientSendMessage.SendStallEnd();
    }

    [ContextMenu("购买商品")]
    public void TestBuyStallGoods()
    {
        // Always buys the first entry of the last list received, with buyWhichPlayer as the
        // seller.
        CClientSendMessage.SendStallBuy(buyWhichPlayer, stallGoodsList[0]);
    }

    void OnStallStartResult()
    {
        
    }

    void OnFindStallGoodsListResult(List<StallGoods> stallGoodsList)
    {
        string log = "获得指定的玩家摆摊出售的商品列表.\n";
            log += "商品列表条数: " + stallGoodsList.Count + "\n";
        for (int i = 0; i < stallGoodsList.Count; i++)
        {
            log += "商品名：" + stallGoodsList[i].GoodsItem.GetName() + "商品id: " + stallGoodsList[i].GoodsId + "\n";
        }
        // Keeps the received list for the buy test.
        this.stallGoodsList = stallGoodsList;
    }

    void OnStallGoodsBoughtNotify(SellLog sellLog, bool isOver, int allSellCount, int allMoney1)
    {
        string log = "摆摊商品被购买通知.\n";
            log += "买家:" + sellLog.PlayerName + "";
    }

    void OnStallGoodsBuyResult()
    {
        
    }

    void OnStallGetLogResult(List<SellLog> sellLogList)
    {

    }

    void OnStallEnd(int allSellCount, int allMoney1)
    {
    }
}
