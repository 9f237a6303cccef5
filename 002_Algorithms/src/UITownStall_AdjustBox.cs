/*
 * Lets the player set the quantity and unit price of one of three trade records: a stall listing,
 * a purchase order or an exchange submission. It then hands the record back to a registered
 * callback. A caller registers a callback with AddReturnGoodHandler and picks the button mode with
 * SetLibraryType. It then calls a Display overload, which seeds the price box, binds the buttons
 * and refreshes the labels. The count buttons and the price parse in UpdateAmount write straight
 * into the record passed to Display, so the caller's object is edited in place. Confirm or remove
 * invokes the callback with true or false and hides the box.
 */
using UnityEngine;
using System;

public class UITownStall_AdjustBox : UIHandler
{
    /// <summary>
    /// Divisor that turns the ExchangeTaxPer value into a fraction, so the order fee is unit price
    /// times that value over 100.
    /// </summary>
    const float mTaxRate = 100;

    /// <summary>
    /// Only one callback per record kind is kept, and registering again replaces it. The backdrop
    /// click clears only this stall callback.
    /// </summary>
    private Action<StallGoods,bool> adjustHandler_ForStall;
    private Action<OrderSubmit, bool> adjustHandler_ForOrder;
    private Action<GoodsSubmit, bool> adjustHandler_For_Exchange;

    public GameObject UI_Box_Business;
    public UILabel Label_CurrentlyAmount;
    public Collider BTN_Business_Add;
    public Collider BTN_Business_Minus;
    public Collider BTN_Business_Min;
    public Collider BTN_Business_Max;
    public UILabel Label_Amount;
    public UILabel Label_Fee;
    public UILabel Label_VIP_Info;
    public UIInput UIInput_UnitPrice;
    public UILabel Label_TotalPrice;
    public Collider UI_Collider;
    public UIBtnWithEnumLabHandle BTN_Define;
    public UIBtnWithEnumLabHandle BTN_Remove;

    //-----------------------------------------------

    ActorItem nowItemFromLocal = null;
    /// <summary>
    /// Each Display overload sets only the record matching its kind, so the other two keep whatever
    /// an earlier Display left in them.
    /// </summary>
    StallGoods nowGoods = null;
    OrderSubmit nowOrder = null;
    GoodsSubmit nowGoodsSumit = null;
    /// <summary>
    /// True hides the remove button, leaving only confirm.
    /// </summary>
    bool nowStatus = false;

    /// <summary>
    /// Picks which record the labels and the price parse read. Each Display overload sets it.
    /// </summary>
    UIItemLibraryMainHandler.eLibraryHandleType nowType;
    /// <summary>
    /// Picks which record the count, confirm and remove buttons act on. It is set only through
    /// SetLibraryType, not by Display, so it must match the Display overload used. With the default
    /// LIBRARY value, no branch binds confirm or remove.
    /// </summary>
    UIItemLibraryMainHandler.eLibraryHandleType nowLibraryType = UIItemLibraryMainHandler.eLibraryHandleType.LIBRARY;

    //-----------------------------------------------

    public void Display(StallGoods _nowGoods, bool _status)
    {
        nowType = UIItemLibraryMainHandler.eLibraryHandleType.STALL;
        nowGoods = _nowGoods;
        nowStatus = _status;
        // The player's own copy of the item, looked up by item id. Its Count is the ceiling for
        // the Add and Max buttons and appears in the amount label.
        nowItemFromLocal = GameWorld.MyGuild.GetItem(_nowGoods.GoodsItem.IndexID);
        // The price box is seeded from the record before UpdateAmount reads it back, so the first
        // refresh re-parses the stored price.
        UIInput_UnitPrice.value = nowGoods.Money1.ToString();
        RegisterBtnhandler();
        UpdateAll();
    }
    public void Display(OrderSubmit _order,long _referValue, bool _status)
    {
        // Orders get no owned-item lookup. Their counts are capped by 99 or the item's stack
        // maximum instead.
        nowType = UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS;
        nowOrder = _order;
        nowStatus = _status;
        UIInput_UnitPrice.value = nowOrder.Money1.ToString();
        RegisterBtnhandler();
        UpdateAll();
    }
    public void Display(GoodsSubmit _goods, bool _status)
    {
        nowType = UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS;
        nowGoodsSumit = _goods;
        nowStatus = _status;
        nowItemFromLocal = GameWorld.MyGuild.GetItem(_goods.ItemId);
        UIInput_UnitPrice.value = nowGoodsSumit.Money1.ToString();
        RegisterBtnhandler();
        UpdateAll();
    }
    void UpdateAll()
    {
        UpdateAmount();
        UpdateFunctionBtnStatue();
    }

    /// <summary>
    /// Runs on every Display, so the bindings are redone each time the box opens. The confirm and
    /// remove lambdas read the record fields at click time, not at bind time.
    /// </summary>
    void RegisterBtnhandler()
    {
        SetOnClick(BTN_Business_Add, BtnAdd_Handler);
        SetOnClick(BTN_Business_Minus, BtnMinus_Handler);
        SetOnClick(BTN_Business_Min, BtnMin_Handler);
        SetOnClick(BTN_Business_Max, BtnMax_Handler);
        if (nowStatus)
        {
            BTN_Remove.btn.gameObject.SetActive(false);
        }
        else
        {
            BTN_Remove.btn.gameObject.SetActive(true);
        }
        // Clicking the backdrop closes the box without calling any callback. It also drops the
        // stall callback, so that callback must be registered again before the next stall Display.
        SetOnClick(UI_Collider, () =>
            {
                adjustHandler_ForStall = null;
                gameObject.SetActive(false);
            });
        if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.STALL)
        {
            // Shows the VIP level next to the stall unit-price cap that UpdateAmount clamps to.
            SetText(Label_VIP_Info, GameWorld.MyGuild.VIPLevel.ToString()+" : "+Stall.UnitPriceLimit().ToString());
            SetOnClick(BTN_Define.btn, () =>
                {
                    Call_AdjustHandler_ForStall(nowGoods, true);
                });
            SetOnClick(BTN_Remove.btn, () =>
                {
                    Call_AdjustHandler_ForStall(nowGoods, false);
                });
        }
        else if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS)
        {
            SetOnClick(BTN_Define.btn, () =>
                {
                    Call_AdjustHandler_ForOrder(nowOrder, true);
                });
            SetOnClick(BTN_Remove.btn, () =>
                {
                    Call_AdjustHandler_ForOrder(nowOrder, false);
                });
        }
        else if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS)
        {
            SetOnClick(BTN_Define.btn, () =>
                {
                    Call_adjustHandler_For_Exchange(nowGoodsSumit, true);
                });
            SetOnClick(BTN_Remove.btn, () =>
                {
                    Call_adjustHandler_For_Exchange(nowGoodsSumit, false);
                });
        }
    }
    /// <summary>
    /// Refreshes the count labels, then parses the price box into the record's Money1, clamps it,
    /// and shows total = Money1 × count.
    /// </summary>
    public void UpdateAmount()
    {
        int totalPrice = 0;
        if (nowType == UIItemLibraryMainHandler.eLibraryHandleType.STALL)
        {
            // Formatted as this record's count against the count the player owns.
            SetText(Label_CurrentlyAmount, Label_CurrentlyAmount.GetComponent<UITextFormat>(),
                nowGoods.Count.ToString(), nowItemFromLocal.Count.ToString());
            SetText(Label_Amount, nowGoods.Count.ToString());
        }
        else if (nowType == UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS)
        {
            // Orders have no owned count, so that label is hidden.
            Label_CurrentlyAmount.gameObject.SetActive(false);
            SetText(Label_Amount, nowOrder.Count.ToString());
        }
        else if (nowType == UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS)
        {
            SetText(Label_CurrentlyAmount, Label_CurrentlyAmount.GetComponent<UITextFormat>(),
                nowGoodsSumit.GoodsCount.ToString(), nowItemFromLocal.Count.ToString());
            SetText(Label_Amount, nowGoodsSumit.GoodsCount.ToString());
        }
        try
        {
            // Empty input leaves Money1 unchanged and shows a total of 0.
            if (!String.IsNullOrEmpty(UIInput_UnitPrice.value) && UIInput_UnitPrice.value.Length > 0)
            {
                if (nowType == UIItemLibraryMainHandler.eLibraryHandleType.STALL)
                {
                    nowGoods.Money1 = int.Parse(UIInput_UnitPrice.value);
                    // Clamp and write back. With a cap of 500, typing 800 for 3 items stores 500,
                    // puts 500 back in the box and shows a total of 1500.
                    if (nowGoods.Money1 > Stall.UnitPriceLimit())
                    {
                        nowGoods.Money1 = Stall.UnitPriceLimit();
                        UIInput_UnitPrice.value = nowGoods.Money1.ToString();
                    }
                    totalPrice = nowGoods.Money1 * nowGoods.Count;
                }
                else if (nowType == UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS)
                {
                    // Order prices are not clamped here.
                    nowOrder.Money1 = int.Parse(UIInput_UnitPrice.value);
                    totalPrice = nowOrder.Money1 * nowOrder.Count;
                }
                else if (nowType == UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS)
                {
                    nowGoodsSumit.Money1 = int.Parse(UIInput_UnitPrice.value);
                    // Exchange prices are clamped to GoodsPriceMax the same way stall prices are.
                    if (nowGoodsSumit.Money1 > ExchangeGoods.GoodsPriceMax())
                    {
                        nowGoodsSumit.Money1 = ExchangeGoods.GoodsPriceMax();
                        UIInput_UnitPrice.value = nowGoodsSumit.Money1.ToString();
                    }
                    totalPrice = nowGoodsSumit.Money1 * nowGoodsSumit.GoodsCount;
                }
            }
        }
        catch (Exception e)
        {
            // int.Parse throws on non-digits or on values outside the int range before assigning.
            // Money1 therefore keeps its previous value while the total shows 0.
            Debug.LogError("totalPrice : "+e);
            totalPrice = 0;
        }
        if (nowType == UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS)
        {
            // The fee is taken on the unit price, not the total, and is truncated. Money1 250 with
            // a tax value of 5 gives 1250 / 100 = 12.5, shown as 12. VIP levels at or above
            // NoTaxVipLevel show Free. Other record kinds leave Label_Fee untouched.
            if (GameWorld.MyGuild.VIPLevel < ExchangeGoods.NoTaxVipLevel())
            {
                SetText(Label_Fee,
                    ((int)(nowOrder.Money1 *ExchangeGoods.ExchangeTaxPer() / mTaxRate)).ToString());
            }
            else
            {
                SetText(Label_Fee, "Free");
            }
        }
        SetText(Label_TotalPrice, totalPrice.ToString ());
    }

    /// <summary>
    /// Shows Add while the listed count differs from the owned count, and Minus while the listed
    /// count is above 1. Both are hidden when exactly one is owned. For example, 5 owned and 5
    /// listed hides Add and shows Minus. Orders skip this, so their buttons keep their previous
    /// visibility.
    /// </summary>
    void UpdateFunctionBtnStatue()
    {
        bool stateBtn_Add = false;
        bool stateBtn_Minus=false;
        if(nowType != UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS)
        {
            if (nowItemFromLocal.Count != 1)
            {
                if (nowType == UIItemLibraryMainHandler.eLibraryHandleType.STALL)
                {
                    if (nowGoods.Count != nowItemFromLocal.Count)
                    {
                        stateBtn_Add = true;
                    }
                    if (nowGoods.Count > 1)
                    {
                        stateBtn_Minus = true;
                    }
                }
                else if (nowType == UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS)
                {
                    if (nowGoodsSumit.GoodsCount != nowItemFromLocal.Count)
                    {
                        stateBtn_Add = true;
                    }
                    if (nowGoodsSumit.GoodsCount > 1)
                    {
                        stateBtn_Minus = true;
                    }
                }
            }
            BTN_Business_Add.gameObject.SetActive( stateBtn_Add);
            BTN_Business_Minus.gameObject.SetActive( stateBtn_Minus);
        }
    }

    /// <summary>
    /// Each count handler edits the record chosen by nowLibraryType. UpdateAll then re-parses the
    /// price and recomputes the total for the new count.
    /// </summary>
    void BtnMin_Handler()
    {
        if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.STALL)
        {
            nowGoods.Count = 1;
        }
        else if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS)
        {
            nowGoodsSumit.GoodsCount = 1;
        }
        else if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS)
        {
            nowOrder.Count = 1;
        }
        UpdateAll();
    }
    void BtnMax_Handler()
    {
        if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.STALL)
        {
            nowGoods.Count = nowItemFromLocal.Count;
        }
        else if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS)
        {
            nowGoodsSumit.GoodsCount = nowItemFromLocal.Count;
        }
        else if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS)
        {
            // The order maximum is the item's stack limit, while Add stops at 99.
            nowOrder.Count = nowOrder.OrderItem.StackNumMax;
        }
        UpdateAll();
    }
    void BtnMinus_Handler()
    {
        if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.STALL)
        {
            // Minus never takes a count below 1.
            if (nowGoods.Count > 1)
            {
                nowGoods.Count--;
            }
        }
        else if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS)
        {
            if (nowGoodsSumit.GoodsCount > 1)
            {
                nowGoodsSumit.GoodsCount--;
            }
        }
        else if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS)
        {
            if (nowOrder.Count > 1)
            {
                nowOrder.Count--;
            }
        }
        UpdateAll();
    }
    void BtnAdd_Handler()
    {
        if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.STALL)
        {
            // Add never exceeds the number the player owns.
            if (nowGoods.Count < nowItemFromLocal.Count)
            {
                nowGoods.Count++;
            }
        }
        else if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.EXCHANGEGOODS)
        {
            if (nowGoodsSumit.GoodsCount < nowItemFromLocal.Count)
            {
                nowGoodsSumit.GoodsCount++;
            }
        }
        else if (nowLibraryType == UIItemLibraryMainHandler.eLibraryHandleType.ORDERGOODS)
        {
            if (nowOrder.Count < 99)
            {
                nowOrder.Count++;
            }
        }
        UpdateAll();
    }
    #region Public API
    /// <summary>
    /// A null action is ignored, and the previous callback stays registered.
    /// </summary>
    public void AddReturnGoodHandler(Action<StallGoods, bool> _action)
    {
        if (_action != null)
        {
            adjustHandler_ForStall = _action;
        }
    }
    public void AddReturnGoodHandler(Action<OrderSubmit,bool> _action)
    {
        if (_action != null)
        {
            adjustHandler_ForOrder = _action;
        }
    }
    public void AddReturnGoodHandler(Action<GoodsSubmit,bool> _action)
    {
        if (_action != null)
        {
            adjustHandler_For_Exchange = _action;
        }
    }
    public void SetLibraryType(UIItemLibraryMainHandler.eLibraryHandleType _type)
    {
        nowLibraryType = _type;
    }
    
    #endregion

    #region Call Handler

    /// <summary>
    /// The callback field is read without a null check, so a callback must be registered before
    /// confirm or remove is clicked. The box hides only after the callback returns.
    /// </summary>
    void Call_AdjustHandler_ForStall(StallGoods _stallGoods, bool _confirm)
    {
        adjustHandler_ForStall(_stallGoods, _confirm);
        this.gameObject.SetActive(false);
    }
    void Call_AdjustHandler_ForOrder(OrderSubmit _order, bool _confirm)
    {
        adjustHandler_ForOrder(_order, _confirm);
        this.gameObject.SetActive(false);
    }
    void Call_adjustHandler_For_Exchange(GoodsSubmit _goods, bool _confirm)
    {
        adjustHandler_For_Exchange(_goods, _confirm);
        this.gameObject.SetActive(false);
    }
    #endregion
}
