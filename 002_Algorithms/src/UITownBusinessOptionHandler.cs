/*
 * Wires the four entry buttons of the town exchange menu. Each button first fetches data through
 * the shared UITownDataController and picks the next view only in the reply callback. The browse
 * buttons request page 1 with no type, grade or sort filter. The own-sales and own-orders buttons
 * fetch the player's lists and fall back to the item library when a list is empty. bussinessType
 * is set just before switching to Town_Business, whose handler reads it to lay out its screen.
 */
using UnityEngine;

public class UITownBusinessOptionHandler : UIHandler
{
    public Collider Town_Business_Buy;
    public Collider Town_Business_Order;
    public Collider Town_Business_Sale;
    public Collider Town_Business_Orders;
    UITownDataController mTownDC;

    void Start()
    {
        mTownDC = GetHandler<UITownDataController>();
        SetBtnAction();
    }
    public void SetBtnAction()
    {
        SetOnClick(Town_Business_Sale, () =>
        {
            // Selling needs the guild's VIP level to reach ExchangeGoods.EnableSellVipLevel();
            // below that, a VIP box shows the required level and nothing is requested.
            if (GameWorld.MyGuild.VIPLevel >= ExchangeGoods.EnableSellVipLevel())
            {
                mTownDC.UI_SendFindMySell(UITownDataController.eBussinessType.MY_SALES, () =>
                {
                    // An empty sales list sends the player to the item library in EXCHANGEGOODS
                    // mode to put something up, instead of opening an empty business screen.
                    if (mTownDC.saleList.Count > 0)
                    {
                        mTownDC.bussinessType = UITownDataController.eBussinessType.MY_SALES;
                        SwitchView(eUIView.Town_Business);
                    }
                    else
                    {
                        Singleton<UIManager>.Instance.SetCacheObject(new object[] { UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS });
                        SwitchView(eUIView.ItemLibrary);
                    }
                });
            }
            else
            {
                Singleton<UIManager>.Instance.DisplayVipBox(("Vip等級不足 : " + ExchangeGoods.EnableSellVipLevel()));
            }
        });
        SetOnClick(Town_Business_Buy, () =>
        {
            mTownDC.UI_SendFindExchangeGoods(UITownDataController.eBussinessType.BUY,
                1,
                e_type_item_sort.NULL, //←全物品類型
                e_type_itemGrade.NULL,//←全物品等級
                e_type_ExchangeRank.Rank_none,
                () =>
                {
                    // The mode is set only once the reply has arrived, right before the switch, so
                    // the business screen starts with both the data and the mode in place.
                    mTownDC.bussinessType = UITownDataController.eBussinessType.BUY;
                    SwitchView(eUIView.Town_Business);
                });
        });
        SetOnClick(Town_Business_Order, () =>
        {
            mTownDC.UI_SendFindMySell(UITownDataController.eBussinessType.MY_ORDERS, () =>
            {
                // As with sales, an empty list of own orders opens the library in ORDERGOODS mode.
                if (mTownDC.orderList.Count > 0)
                {
                    mTownDC.bussinessType = UITownDataController.eBussinessType.MY_ORDERS;
                    SwitchView(eUIView.Town_Business);
                }
                else
                {
                    Singleton<UIManager>.Instance.SetCacheObject(new object[] { UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS });
                    SwitchView(eUIView.ItemLibrary);
                }
            });
        });
        SetOnClick(Town_Business_Orders, () =>
        {
            mTownDC.UI_SendFindExchangeGoods(UITownDataController.eBussinessType.ORDERS,
                1,
                e_type_item_sort.NULL, //←全物品類型
                e_type_itemGrade.NULL,//←全物品等級
                e_type_ExchangeRank.Rank_none,
                () =>
                {
                    mTownDC.bussinessType = UITownDataController.eBussinessType.ORDERS;
                    SwitchView(eUIView.Town_Business);
                });
        });
    }
}
