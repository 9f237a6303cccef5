/*
 * Fills one stall sale-log row from a SellLog. Display stores the entry and fetches the town data
 * controller, then GoodsStatusCheck writes the player name, a total of Money1 times GoodsCount,
 * and an item line into the labels.
 */
using UnityEngine;

public class UITownStall_Cell_Sell_Handler : UIDisplayHandler<SellLog>
{
    public Collider Item_Treasure_Collider;
    public UISprite Item_Treasure;
    public UISprite Item_Treasure_Bg;
    public GameObject UI_Coin_Univalent;
    public UILabel Label_Price;
    public UILabel Label_Amount;
    public GameObject UI_Sales_Status;
    public UILabel Label_Name;
    //****************************

    public UILabel Label_Total;
    public UILabel Label_Item_Name;
    public GameObject UI_Coin_Total;
    public UILabel Label_Total_Price;
    public UITownStallHandler StallHandler;
    public UITownStall_AdjustBox UITownStall_AdjustBox;

    public UIItemInfoDialogHandler UI_Box_Town_Stall_Buy;

    SellLog mSellLog;
    UITownDataController mTownDC;

    

    //******************************************************
    public override void Display(SellLog iCell)
    {
        mTownDC = GetHandler<UITownDataController>();
        // The entry must be stored before GoodsStatusCheck runs, because every label it sets reads
        // from mSellLog.
        mSellLog = iCell;
        GoodsStatusCheck();
    }
    void GoodsStatusCheck()
    {
        // Hides both coin objects and shows the sales-status object, whatever the entry holds.
        UI_Coin_Univalent.SetActive(false);
        UI_Sales_Status.SetActive(true);
        UI_Coin_Total.SetActive(false);
        SetText(Label_Name, mSellLog.PlayerName);
        // For example, Money1 of 5 and GoodsCount of 3 gives "15".
        SetText(Label_Total,  (mSellLog.Money1 * mSellLog.GoodsCount).ToString());
        SetText(Label_Item_Name, Singleton<GameText>.Instance.GetText(eGameText.CROSS, mSellLog.Item.GetName(), mSellLog.GoodsCount));
    }
}
