/*
 * Draws one row of the town business order list and runs the actions behind it. A row whose
 * OrderId is -1 acts as a page button: clicking it requests that ORDERS page and refreshes every
 * cell. Other rows show the item, its price and its count; clicking one opens the item info
 * dialog, which offers withdrawal in MY_ORDERS, or supply when the player holds enough of the
 * item. Confirming opens the owning UITownBusinessHandler's remove or buy dialog, whose
 * confirmation sends the request through UITownDataController with UpdateAllCell as the completion
 * callback.
 */
using System;
using UnityEngine;

public class UITownBusiness_Cell_ItemInfo : UIDisplayHandler<Order>
{
    public UITownBusinessHandler    		     UITownBusiness;
    public GameObject               		     Item_Business_Info;
    public UnityEngine.Collider		             C_Item_Business_Info;
    public UISprite					             Item_Treasure;
    public UISprite					             Item_Treasure_Bg;
    public UILabel					             Label_Time;
    public UILabel					             Label_Name;
    public UILabel					             Label_Combat;
    public UILabel					             Label_Job;
    public UILabel					             Label_Amount;
    public UILabel					             Label_UnitPrice;
    public UILabel					             Label_TotalPrice;
    public UILabel                                 Label_PageNumber;

    public UIItemInfoDialogHandler	             UI_Item_Info;

    private UITownDataController mTownDC;

    public override void Display(Order iCell)
    {
        mTownDC = GetHandler<UITownDataController>();
        Label_Time.gameObject.SetActive(false);
        // OrderId -1 marks a pagination entry, and its Count then holds the page number rather
        // than an item quantity.
        if(iCell.OrderId == -1)
            PageSet(iCell);
        else
            NormalSet(iCell);
        // The confirm button starts hidden; only the click handlers turn it back on.
        UI_Item_Info.DisplayConfirmBtn(false);
    }

    private void PageSet(Order _order)
    {
        Item_Business_Info.SetActive(false);
        Label_PageNumber.gameObject.SetActive(true);

        SetOnClick(C_Item_Business_Info,()=>{
            mTownDC.UI_SendFindExchangeGoods(UITownDataController.eBussinessType.ORDERS,_order.Count,delegate{
                UITownBusiness.UpdateAllCell();
            });
        });
        SetText(Label_PageNumber,Label_PageNumber.GetComponent<UITextFormat>(),_order.Count.ToString());
    }

    private void NormalSet(Order _order)
    {
        Item_Business_Info.SetActive(true);
        Label_PageNumber.gameObject.SetActive(false);
        
        SetTexture(Item_Treasure,_order.Item.GetBagIcon());
        SetTexture(Item_Treasure_Bg,_order.Item.GetBagIconBgSpriteID());
        SetText(Label_Combat,_order.Item.GetFightValue());

        SetText(Label_Job,_order.Item.AttrType);

        // A count of 1 leaves the amount blank, while 3 shows "3".
        if(_order.Count > 1)
            SetText(Label_Amount,_order.Count.ToString());
        else
            SetText(Label_Amount,string.Empty);

        SetText(Label_UnitPrice,_order.Money1.ToString());
        // The total is unit price times count, for example 50 × 4 = 200. The fee is added only in
        // the confirmation dialog.
        SetText(Label_TotalPrice,(_order.Money1*_order.Count).ToString());

        SetOnClick(C_Item_Business_Info,()=>{
            // The business type is read at click time, not when the row was drawn.
            if(mTownDC.bussinessType == UITownDataController.eBussinessType.MY_ORDERS)
                BtnMyOrderHandle(_order);
            else
                BtnOtherOrderHandle(_order);
        });
        SetText(Label_Name,_order.Item.GetName());
    }

    private void BtnMyOrderHandle(Order _order)
    {
        UI_Item_Info.gameObject.SetActive(true);
        UI_Item_Info.State = UIItemInfoDialogHandler.eState.ViewMyOrders;
        UI_Item_Info.Display(_order.Item);
        UI_Item_Info.DisplayConfirmBtn(true);
        SetText(UI_Item_Info.btnConfirm_Text,"撤下");
        UI_Item_Info.OnClickBtnConfirm = ()=>{
            UITownBusiness.UI_Remove_Item.gameObject.SetActive(true);
            UITownBusiness.UI_Remove_Item.Display(UITownDataController.eBussinessType.MY_ORDERS,_order, delegate {RetireActionHandler(_order);});
        };
    }

    private void BtnOtherOrderHandle(Order _order)
    {
        UI_Item_Info.gameObject.SetActive(true);
        UI_Item_Info.State = UIItemInfoDialogHandler.eState.ViewOtherOrders;
        UI_Item_Info.Display(_order.Item);
        ActorItem tMyItem = null;
        // Only the first available item with the same ItemID is checked. If its Count is below the
        // order's Count, the loop still stops and no supply is offered; for example, holding 2
        // against an order for 5 gives no button.
        foreach(ActorItem _item in ExchangeGoods.FindMyAvailableSellGoods())
        {
            if(_item.ItemID == _order.Item.ItemID)
            {
                if(_item.Count >= _order.Count)
                {
                    tMyItem = _item;
                }
                break;
            }
        }

        if(tMyItem != null)
        {
            UI_Item_Info.gameObject.SetActive(true);
            UI_Item_Info.DisplayConfirmBtn(true);
            SetText(UI_Item_Info.btnConfirm_Text,"供應");
            UI_Item_Info.OnClickBtnConfirm = ()=>{
                UITownBusiness.UI_Buy_Item.gameObject.SetActive(true);
                // tMyItem is captured by the closure, so the confirmed supply sends the exact
                // stack found above.
                UITownBusiness.UI_Buy_Item.Display(UITownDataController.eBussinessType.ORDERS,_order, delegate {ProvideActionHandler(_order,tMyItem);});
            };
        }else
        {
            UI_Item_Info.DisplayConfirmBtn(false);
        }
    }

    private void RetireActionHandler(Order _order)
    {
        // Withdrawal sends the MY_ORDERS type together with the OrderId, and the list refreshes in
        // the completion callback.
        mTownDC.UI_SendRetrieveGoods(UITownDataController.eBussinessType.MY_ORDERS,_order.OrderId,delegate{UITownBusiness.UpdateAllCell();});
    }

    private void ProvideActionHandler(Order _order,ActorItem _item)
    {
        mTownDC.UI_SendProvideGoods(_order.OrderId,_item,delegate{UITownBusiness.UpdateAllCell();});
    }
}
