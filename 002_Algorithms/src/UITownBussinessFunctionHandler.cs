/*
 * A confirmation dialog for an order or goods transaction. Each Display overload fills the icon,
 * the name, a price-by-count line and a total that includes TipMoney1. It then binds the close
 * button to hide the dialog and the confirm button to run the given action and hide it. The fee
 * label is written only for ORDERS or BUY; for any other type it keeps whatever text it already
 * had.
 */
using UnityEngine;
using System;

public class UITownBussinessFunctionHandler : UIHandler
{
    public UnityEngine.Collider     CloseBtn;
    public UnityEngine.Collider     ConfirmBtn;
    public UILabel                  ConfirmBtnText;

    public UISprite                 Item_Treasure;
    public UISprite                 Item_Treasure_Bg;
    public UILabel                  ItemName;
    public UILabel                  ItemAmount;
    public UILabel                  ItemFee;
    public UILabel                  ItemTotalMoney;

    public void Display(UITownDataController.eBussinessType _type,Order _order,Action _onClick)
    {
        DefaultSet(_order,_onClick);
        // For MY_ORDERS the fee label is left untouched, yet the total below still adds TipMoney1.
        if(UITownDataController.eBussinessType.ORDERS == _type)
            SetText(ItemFee,_order.TipMoney1);
    }

    public void Display(UITownDataController.eBussinessType _type,Goods _goods,Action _onClick)
    {
        DefaultSet(_goods,_onClick);
        if(UITownDataController.eBussinessType.BUY == _type)
            SetText(ItemFee,_goods.TipMoney1);
    }
    
    private void DefaultSet(Order _order,Action _onClick)
    {
        SetTexture(Item_Treasure,_order.Item.GetBagIcon());
        SetTexture(Item_Treasure_Bg,_order.Item.GetBagIconBgSpriteID());
        SetText(ItemName,_order.Item.GetName());
        SetText(ItemAmount,Singleton< GameText >.Instance.GetText(eGameText.CROSS,_order.Money1,_order.Count));
        // The total adds the fee to price times count, for example 20 × 3 + 5 = 65.
        SetText(ItemTotalMoney,(_order.Money1*_order.Count+_order.TipMoney1).ToString());
        SetOnClick(CloseBtn,()=>{gameObject.SetActive(false);});
        // The action runs before the dialog hides, so the caller's request is sent while the
        // dialog is still active.
        SetOnClick(ConfirmBtn,()=>{_onClick();gameObject.SetActive(false);});
    }

    public void DefaultSet(Goods _goods,Action _onClick)
    {
        SetTexture(Item_Treasure,_goods.Item.GetBagIcon());
        SetTexture(Item_Treasure_Bg,_goods.Item.GetBagIconBgSpriteID());
        SetText(ItemName,_goods.Item.GetName());
        SetText(ItemAmount,Singleton< GameText >.Instance.GetText(eGameText.CROSS,_goods.Money1,_goods.GoodsCount));
        // The same formula as the order version, using GoodsCount as the quantity.
        SetText(ItemTotalMoney,(_goods.Money1*_goods.GoodsCount+_goods.TipMoney1).ToString());
        SetOnClick(CloseBtn,()=>{gameObject.SetActive(false);});
        SetOnClick(ConfirmBtn,()=>{_onClick();gameObject.SetActive(false);});
    }
}
