/*
 * Shop screen. Start subscribes to the shop-list and buy-result events, sends the enter-shop
 * request and wires the child handlers. Clicking a scroll cell opens the buy dialog or the info
 * popup. Buying in the dialog sends a purchase request, and its result refreshes the currency
 * labels from GameWorld.MyGuild.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIShopMainHandler : UIHandler
{
    public BoxCollider btnClose;
    public UILabel labCoinGold, labCoinSilver;
    public UISprite sprLove;
    public UILabel labCurLove, labTotalLove, labSlogan;
    public UIShopScrollHandler hScroll;
    public UIShopDialogHandler hdlDialog;
    public UIShopAskHandler hdlAsk;
	
	private List<ShopItem> shopitemList;
	
	public UIShopItemInfoHandler hdlShopItemInfoHandler;

    private void Start()
    {
		shopitemList = new List<ShopItem>();
		// Subscribing before SendEnterItemShop means the list reply already has a handler when it
		// arrives.
		Singleton<MsgHandler>.Instance.ShopItemListResult += new MsgHandler.OnShopItemListResult(this.getShopList);
		Singleton<MsgHandler>.Instance.ShopItemBuyResult += new MsgHandler.OnShopItemBuyResult(this.ShopItemBuy);
		
		CClientSendMessage.SendEnterItemShop();
		
        hdlShopItemInfoHandler.Disable();
        hdlAsk.Disable();

        hScroll.OnClickBuy = UIShopDialogHandler_ShowDialog;
        hScroll.OnClickInfo = UIShopItemInfoHandler_View;
        hdlDialog.OnClickBuy = UIShopDialogHandler_Buy;
        hdlAsk.OnClickPrepaid = hdlAsk_Prepaid;
        SetOnClick(btnClose, BackToPreView);


        DisplayValue();
    }

    private void OnDestroy()
    {
		// A new delegate instance still removes the earlier subscription, because delegates
		// compare equal by target and method.
		Singleton<MsgHandler>.Instance.ShopItemListResult -= new MsgHandler.OnShopItemListResult(this.getShopList);
		Singleton<MsgHandler>.Instance.ShopItemBuyResult -= new MsgHandler.OnShopItemBuyResult(this.ShopItemBuy);
    }
	
    void DisplayValue()
    {
        // The gold label adds Money1 and Money2, so 100 and 50 show as 150; silver shows Money3
        // alone.
        SetText(labCoinGold, (GameWorld.MyGuild.Money1 + GameWorld.MyGuild.Money2).ToString());
        SetText(labCoinSilver, (GameWorld.MyGuild.Money3).ToString());
        SetText(labCurLove, "?");
        SetText(labTotalLove, "??");
        SetText(labSlogan, "???");
    }
	
	/// <summary>
	/// Only the list is used; it goes straight to the scroll, and shopData is not read.
	/// </summary>
	public void getShopList(List<ShopItem> shopitemList, ShopData shopData){
        hScroll.Display(shopitemList);		
	}
	
    public void UIShopDialogHandler_ShowDialog(ShopItem iItem)
    {
        hdlDialog.Display(iItem);
    }
	
	public void UIShopItemInfoHandler_View(ShopItem sItem)
	{
		hdlShopItemInfoHandler.Display(sItem);
	}
	
	
	/// <summary>
	/// amount comes from the dialog and is sent together with the item's ShopItemID.
	/// </summary>
	public void UIShopDialogHandler_Buy(ShopItem sItem, int amount)
	{
		CClientSendMessage.SendShopItemBuy(sItem.ShopItemID, amount);
	}	

    public void hdlAsk_Prepaid()
    {
        DisplayMessageDialog("待儲值功能", string.Empty);
        hdlAsk.Disable();
    }
	
	/// <summary>
	/// The purchase result values are not read; only the currency labels are refreshed.
	/// </summary>
	public void ShopItemBuy(int goodWill, ShopGoodWillRewardShow goodWillReward){
		DisplayValue();
	}
}
