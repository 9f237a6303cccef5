/*
 * Renders one stall listing in a grid and decides what tapping its icon does. Display stores the
 * listing and the town data controller; GoodsStatusCheck then fills in the price, name, total and
 * icons and binds the tap. On the player's own stall, the tap opens either a view-only info dialog
 * or the adjust box. On another player's stall, it opens the info dialog with a buy button that
 * sends the purchase through the town data controller.
 */
using UnityEngine;
using System;

public class UITownStall_Cell_Handler : UIDisplayHandler<StallGoods>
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

    StallGoods nowStallGood = null;
    UITownDataController mTownDC;

    //******************************************************
    public override void Display(StallGoods iCell)
    {
        // Fetched here and read later inside the tap lambda, so Display must run before any tap.
        mTownDC = GetHandler<UITownDataController>();
        nowStallGood = iCell;
        GoodsStatusCheck();
    }
    void GoodsStatusCheck()
    {
        UI_Coin_Univalent.SetActive(true);
        UI_Sales_Status.SetActive(false);
        UI_Coin_Total.SetActive(true);
        // Unit price and count are joined through the CROSS text. The total is Money1 × Count, for
        // example 20 × 3 = 60.
        SetText(Label_Price, Singleton<GameText>.Instance.GetText(eGameText.CROSS, nowStallGood.Money1, nowStallGood.Count));
        SetText(Label_Amount, String.Empty);
        SetText(Label_Item_Name, nowStallGood.GoodsItem.GetName());
        SetText(Label_Total_Price, nowStallGood.Money1 * nowStallGood.Count);
        
        SetTexture(Item_Treasure, nowStallGood.GoodsItem.GetBagIcon());
        SetTexture(Item_Treasure_Bg, nowStallGood.GoodsItem.GetBagIconBgSpriteID());

        // The lambda reads nowStallGood when tapped, so it acts on the listing most recently
        // passed to Display.
        SetOnClick(Item_Treasure_Collider,() =>
            {
                if (mTownDC.GetStalltype() == UITownStallHandler.eStallType.SELF)
                {
                    // When the guild IsShop, own items are only viewed: the confirm button is
                    // hidden and no callback is set.
                    if (GameWorld.MyGuild.IsShop)
                    {
                        UI_Box_Town_Stall_Buy.gameObject.SetActive(true);
                        UI_Box_Town_Stall_Buy.DisplayConfirmBtn(false);
                        UI_Box_Town_Stall_Buy.SetStallGood(nowStallGood);
                        UI_Box_Town_Stall_Buy.State = UIItemInfoDialogHandler.eState.ViewMyStallItem;
                        UI_Box_Town_Stall_Buy.Display(nowStallGood.GoodsItem);
                    }
                    else
                    {
                        // Registered on each tap, before Display, because the adjust box's
                        // backdrop clears it. On confirm the edited listing is kept here. Both
                        // confirm and remove are forwarded to the stall handler.
                        UITownStall_AdjustBox.AddReturnGoodHandler((StallGoods _good, bool _confirm) =>
                            {
                                if (_confirm)
                                {
                                    nowStallGood = _good;
                                }
                                StallHandler.AdjustHandler(_good, _confirm);
                            });
                        UITownStall_AdjustBox.gameObject.SetActive(true);
                        // Must come before Display, which binds confirm and remove according to
                        // this mode. Passing false keeps the remove button visible.
                        UITownStall_AdjustBox.SetLibraryType(UIItemLibraryMainHandler.eLibraryHandleType.STALL);
                        UITownStall_AdjustBox.Display(nowStallGood,false);
                    }
                   
                }
                else
                {
                    UI_Box_Town_Stall_Buy.gameObject.SetActive(true);
                    UI_Box_Town_Stall_Buy.SetStallGood(nowStallGood);
                    UI_Box_Town_Stall_Buy.State = UIItemInfoDialogHandler.eState.ViewOtherStallItem;
                    UI_Box_Town_Stall_Buy.Display(nowStallGood.GoodsItem);
                    // Confirm sends the buy request for this listing with no completion callback,
                    // then closes the dialog.
                    UI_Box_Town_Stall_Buy.OnClickBtnConfirm = () =>
                        {
                            mTownDC.UI_SendStallBuy(nowStallGood, null);
                            UI_Box_Town_Stall_Buy.gameObject.SetActive(false);

                        };
                    UI_Box_Town_Stall_Buy.OnClickBtnCancel = () =>
                        {
                            UI_Box_Town_Stall_Buy.gameObject.SetActive(false);
                        };
                }
            });
    }


}
