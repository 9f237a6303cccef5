/*
 * Draws one row of the goods-for-sale list and works like the order row, but on Goods. A GoodsId
 * of -1 makes a page button that requests the BUY page numbered by GoodsCount. In MY_SALES the row
 * also shows the listing time, and clicking offers withdrawal. In other views, clicking offers
 * purchase only when the guild's Money1 covers the price. Confirmed actions pass through
 * UITownBusinessHandler's remove or buy dialog and then UITownDataController, with UpdateAllCell
 * as the completion callback.
 */
using UnityEngine;

public class UITownBusiness_Cell_ItemInfo_Sale : UIDisplayHandler<Goods>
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

    public override void Display(Goods iCell)
    {
        mTownDC = GetHandler<UITownDataController>();
        // GoodsId -1 marks a pagination row, and its GoodsCount then holds the page number.
        if(iCell.GoodsId == -1)
            PageSet(iCell);
        else
            NormalSet(iCell);
        UI_Item_Info.DisplayConfirmBtn(false);
    }
    
    private void PageSet(Goods _goods)
    {
        Item_Business_Info.SetActive(false);
        Label_PageNumber.gameObject.SetActive(true);
        
        SetOnClick(C_Item_Business_Info,()=>{
            mTownDC.UI_SendFindExchangeGoods(UITownDataController.eBussinessType.BUY,_goods.GoodsCount,delegate{
                UITownBusiness.UpdateAllCell();
            });
        });
        SetText(Label_PageNumber,Label_PageNumber.GetComponent<UITextFormat>(),_goods.GoodsCount.ToString());
    }
    
    private void NormalSet(Goods _goods)
    {
        Item_Business_Info.SetActive(true);
        Label_PageNumber.gameObject.SetActive(false);
        
        SetTexture(Item_Treasure,_goods.Item.GetBagIcon());
        SetTexture(Item_Treasure_Bg,_goods.Item.GetBagIconBgSpriteID());

        // The listing time appears only for the player's own sales; every other view hides the
        // label.
        if(mTownDC.bussinessType == UITownDataController.eBussinessType.MY_SALES)
        {
            Label_Time.gameObject.SetActive(true);
            SetText(Label_Time,_goods.Times);
        }else
        {
            Label_Time.gameObject.SetActive(false);
        }

        SetText(Label_Combat,_goods.Item.GetFightValue());

        SetText(Label_Job,_goods.Item.AttrType);

        // A single item leaves the amount blank, while 4 shows "4".
        if(_goods.GoodsCount > 1)
            SetText(Label_Amount,_goods.GoodsCount.ToString());
        else
            SetText(Label_Amount,string.Empty);

        SetText(Label_UnitPrice,_goods.Money1.ToString());
        // The total is unit price times count, for example 30 × 4 = 120. The tip is added only in
        // the confirmation dialog.
        SetText(Label_TotalPrice,(_goods.Money1*_goods.GoodsCount).ToString());

        SetOnClick(C_Item_Business_Info,()=>{
            if(mTownDC.bussinessType == UITownDataController.eBussinessType.MY_SALES)
                BtnMySaleHandle(_goods);
            else
                BtnOtherSaleHandle(_goods);
        });
        SetText(Label_Name,_goods.Item.GetName());
    }

    private void BtnMySaleHandle(Goods _goods)
    {
        UI_Item_Info.gameObject.SetActive(true);
        UI_Item_Info.State = UIItemInfoDialogHandler.eState.ViewMyGoods;
        UI_Item_Info.Display(_goods.Item);
        UI_Item_Info.DisplayConfirmBtn(true);
        SetText(UI_Item_Info.btnConfirm_Text,"撤下");
        UI_Item_Info.OnClickBtnConfirm = ()=>{
            UITownBusiness.UI_Remove_Item.gameObject.SetActive(true);
            UITownBusiness.UI_Remove_Item.Display(UITownDataController.eBussinessType.MY_SALES,_goods, delegate {RetireActionHandler(_goods);});
        };
    }

    private void BtnOtherSaleHandle(Goods _goods)
    {
        UI_Item_Info.gameObject.SetActive(true);
        UI_Item_Info.State = UIItemInfoDialogHandler.eState.ViewOtherGoods;
        UI_Item_Info.Display(_goods.Item);
        // Affordability compares count × unit price with the guild's Money1, and TipMoney1 is not
        // part of the check. For 4 × 30 = 120 against a balance of 120, the buy button is shown.
        if(_goods.GoodsCount * _goods.Money1 <= GameWorld.MyGuild.Money1)
        {
            UI_Item_Info.DisplayConfirmBtn(true);
            SetText(UI_Item_Info.btnConfirm_Text,"購買");
            UI_Item_Info.OnClickBtnConfirm = ()=>{
                UITownBusiness.UI_Buy_Item.gameObject.SetActive(true);
                // Passing BUY makes the dialog fill its fee label.
                UITownBusiness.UI_Buy_Item.Display(UITownDataController.eBussinessType.BUY,_goods, delegate {BuyGoodsActionHandler(_goods);});
            };
        }else
        {
            UI_Item_Info.DisplayConfirmBtn(false);
        }
    }
    
    private void RetireActionHandler(Goods _goods)
    {
        // Withdrawal sends the MY_SALES type with the GoodsId, and the list refreshes in the
        // completion callback.
        mTownDC.UI_SendRetrieveGoods(UITownDataController.eBussinessType.MY_SALES,_goods.GoodsId,delegate{UITownBusiness.UpdateAllCell();});
    }

    private void BuyGoodsActionHandler(Goods _goods)
    {
        mTownDC.UI_SendBuySellGoods(_goods.GoodsId,delegate{UITownBusiness.UpdateAllCell();});
    }
}
