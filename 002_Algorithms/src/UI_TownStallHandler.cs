/*
 * Shows a player's stall, either the player's own or another player's, together with its sales
 * log. UITownStallHandler reads the stall mode and current goods from UITownDataController in
 * Start, lays out its widgets in SetStallStatus, then binds buttons in SetBtnAction. Start
 * subscribes five stall messages, and OnDestroy removes them. Starting, ending and buying are sent
 * as client messages, and their result events run SetStallStatus again, while a bought
 * notification updates the local log and goods. The two serializable grid classes bind cell
 * handlers to StallGoods and SellLog rows.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class UITownStall_GoodsInfo : UIGridWithValueHandle<UITownStall_Cell_Handler, StallGoods>
{    
}

[System.Serializable]
public class UITownStall_SellLogInfo : UIGridWithValueHandle<UITownStall_Cell_Sell_Handler, SellLog>
{
}

public class UITownStallHandler : UIHandler
{
    /// <summary>
    /// SELF is the player's own stall, OTHER another player's, and SELLLOG the sales record view.
    /// NULL is the initial value until Start reads the mode from the controller.
    /// </summary>
    public enum eStallType
    {
        NULL = -1,
        SELF = 0,
        OTHER = 1,
        SELLLOG = 2,
        MAX
    }

    private eStallType nowStallType = eStallType.NULL;
    /// <summary>
    /// Goods category of the stall. It is seeded from the controller's current goods, cycled by the
    /// switch button and sent with the start request.
    /// </summary>
    private e_type_Stall nowGoodsType = e_type_Stall.Stall_type_default;
    /// <summary>
    /// Last received sales log. It stays null until a log result arrives, so bought notifications
    /// before that add nothing to it.
    /// </summary>
    List<SellLog> nowSellList;

    public Collider Close_Box;

    public UILabel Label_Coin_Gold;
    public UILabel Label_Silver_Gold;

    public UIBtnWithEnumLabHandle BTN_Switch;
    public UILabel Label_Stall_Info_Des;
    public UIToggle BTN_SalesRecord;
    public UIToggle BTN_MyShop;
    public UIBtnWithEnumLabHandle BTN_StopToSale;
    public UIBtnWithEnumLabHandle BTN_StartToSale;

    public UILabel Label_Stall_Info;
    public UILabel Label_Amount;
    public GameObject UI_Revenue;
    public UILabel Label_Coin_Silver_ForSale;
    public UILabel Label_Coin_Gold_ForSale;

    public UILabel Label_StallType;
    public UIInput UI_Stall_Name_Input;
    public UILabel Label_Stall_Name;
    public UITownStall_GoodsInfo UI_Content;
    public UITownStall_SellLogInfo UI_Content_SellLog;

    private UITownDataController mTownDC;

    private void Start()
    {
        mTownDC = GetHandler<UITownDataController>();

        // GetHandler has to run first, because this line and StallTypeCheck both read the
        // controller.
        nowGoodsType = mTownDC.GetNowStallGoods().stallType;
        Singleton<MsgHandler>.Instance.StallGetLogResult += OnStallGetLogResult;
        Singleton<MsgHandler>.Instance.StallEndResult += OnStallEnd;
        Singleton<MsgHandler>.Instance.StartStallResult += OnStallStartResult;
        Singleton<MsgHandler>.Instance.StallGoodsBoughtNotify += OnStallGoodsBoughtNotify;
        Singleton<MsgHandler>.Instance.StallGoodsBuyResult += OnStallGoodsBuyResult;

        StallTypeCheck();
    }

    private void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.StallGetLogResult -= OnStallGetLogResult;
        Singleton<MsgHandler>.Instance.StallEndResult -= OnStallEnd;
        Singleton<MsgHandler>.Instance.StartStallResult -= OnStallStartResult;
        Singleton<MsgHandler>.Instance.StallGoodsBoughtNotify -= OnStallGoodsBoughtNotify;
        Singleton<MsgHandler>.Instance.StallGoodsBuyResult -= OnStallGoodsBuyResult;
    }

    /// <summary>
    /// Hides the revenue widgets that the log view shows, then fills the goods grid again from the
    /// controller.
    /// </summary>
    private void BtnMyShopHandler()
    {
        Label_Stall_Info.gameObject.SetActive(false);
        Label_Amount.gameObject.SetActive(false);
        UI_Revenue.SetActive(false);
        nowStallType = eStallType.SELF;
        UI_Content.Display(mTownDC.GetNowStallGoods().stallGoods);
    }

    private void BtnSellLogHandler()
    {
        CClientSendMessage.SendStallGetLog();
    }

    private void StartToSale()
    {
        // Sends the label text as the stall name, together with the chosen category and the
        // controller's goods. The layout changes only when StartStallResult runs SetStallStatus.
        CClientSendMessage.SendStallStart(Label_Stall_Name.text, nowGoodsType , mTownDC.GetNowStallGoods().stallGoods);
    }

    private void StopToSale()
    {
        CClientSendMessage.SendStallEnd();
    }

    private void ChangeStallStatus(bool _isStall)
    {
        SetStallStatus();
    }

    private void SwitchStallType()
    {
        // Cycles the integer value through 0, 1 and 2; for example, 2 + 1 = 3 and 3 % 3 = 0 wraps
        // back. The button label is then read from the stall goods type text table at that index.
        nowGoodsType = (e_type_Stall)(((int)nowGoodsType + 1) % 3);
        SetText(BTN_Switch.lab1, Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_StallGoodsType, (int)nowGoodsType), false);    
    }

    private void StallTypeCheck()
    {        
        // The mode has to be set before both layout and button binding, since each branches on it.
        nowStallType = mTownDC.GetStalltype();
        SetStallStatus();
        SetBtnAction();
    }

    /// <summary>
    /// Both balances are refreshed on every call. OTHER hides all owner controls, locks the name
    /// input and shows the owner's stall name with a read-only category label. For the player's own
    /// stall, IsShop picks between the running-shop layout (stop button, log and shop toggles,
    /// category button visible but its collider off) and the setup layout (start button, editable
    /// name and category).
    /// </summary>
    private void SetStallStatus()
    {
        SetText(Label_Coin_Gold, GameWorld.MyGuild.Money1, false);
        SetText(Label_Silver_Gold, GameWorld.MyGuild.Money3, false);

        if (nowStallType == eStallType.OTHER)
        {
            Label_StallType.gameObject.SetActive(true);
            BTN_Switch.btn.gameObject.SetActive(false);
            Label_Stall_Info_Des.gameObject.SetActive(false);
            BTN_SalesRecord.gameObject.SetActive(false);
            BTN_MyShop.gameObject.SetActive(false);
            UI_Revenue.SetActive(false);
            Label_Stall_Info.gameObject.SetActive(false);
            Label_Amount.gameObject.SetActive(false);
            BTN_StartToSale.btn.gameObject.SetActive(false);
            BTN_StopToSale.btn.gameObject.SetActive(false);
            UI_Stall_Name_Input.enabled = false;

            UI_Content.Display(mTownDC.GetNowStallGoods().stallGoods);
            SetText(Label_Stall_Name, mTownDC.GetNowStallGoods().stallName, false);
            SetText(Label_StallType, Label_StallType.GetComponent<UITextFormat>(), Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_StallGoodsType, (int)nowGoodsType));
        }
        else
        {
            Label_StallType.gameObject.SetActive(false);

            if (GameWorld.MyGuild.IsShop)
            {
                BTN_Switch.btn.gameObject.SetActive(true);
                BTN_Switch.btn.collider.enabled = false;
                Label_Stall_Info_Des.gameObject.SetActive(false);
                BTN_SalesRecord.gameObject.SetActive(true);
                BTN_MyShop.gameObject.SetActive(true);
                BTN_StartToSale.btn.gameObject.SetActive(false);
                BTN_StopToSale.btn.gameObject.SetActive(true);
                UI_Stall_Name_Input.enabled = false;
            }
            else
            {
                BTN_Switch.btn.gameObject.SetActive(true);
                BTN_Switch.btn.collider.enabled = true;
                Label_Stall_Info_Des.gameObject.SetActive(true);
                BTN_SalesRecord.gameObject.SetActive(false);
                BTN_MyShop.gameObject.SetActive(false);
                BTN_StartToSale.btn.gameObject.SetActive(true);
                BTN_StopToSale.btn.gameObject.SetActive(false);
                UI_Stall_Name_Input.enabled = true;
            }            
            SetText(BTN_Switch.lab1, Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_StallGoodsType, (int)nowGoodsType), false);
        }
    }

    private void SetBtnAction()
    {
        // On another player's stall, closing goes back. On the player's own stall, it returns to
        // the scene state if a shop is open, or else reopens the item library in STALL mode.
        SetOnClick(Close_Box,
        () =>
        {
            if (nowStallType == eStallType.OTHER)
            {
                BackToPreView();
            }
            else
            {
                if (GameWorld.MyGuild.IsShop)
                {
                    Singleton<StateTransform>.Instance.TransformState(StateManager.StateDefine.STATE_SCENE, "Scene", StateTransform.TransformType.Nothing);                    
                }
                else
                {
                    Singleton<UIManager>.Instance.SetCacheObject(new object[] { UIItemLibraryMainHandler.eLibraryHandleType.STALL });
                    Singleton<UIManager>.Instance.SwitcView(eUIView.ItemLibrary);
                }
            }
        }, eEventDelegateType.Delegate);

        SetOnActive(BTN_MyShop, BtnMyShopHandler);
        SetOnActive(BTN_SalesRecord, BtnSellLogHandler);
        SetOnClick(BTN_StartToSale.btn, StartToSale);
        SetOnClick(BTN_StopToSale.btn, StopToSale);
        SetOnClick(BTN_Switch.btn, SwitchStallType);
        // Picks the starting content. For SELF with an open shop, the My Shop toggle is switched
        // on; otherwise the goods grid is filled directly. SELLLOG switches on the sales record
        // toggle, and OTHER and NULL add nothing, since SetStallStatus already filled OTHER's
        // grid.
        switch (nowStallType)
        {
            case eStallType.SELF:
                if (GameWorld.MyGuild.IsShop)
                {
                    BTN_MyShop.value = true;
                }
                else
                {
                    nowStallType = eStallType.SELF;
                    UI_Content.Display(mTownDC.GetNowStallGoods().stallGoods);
                }
                break;
            case eStallType.SELLLOG:
                BTN_SalesRecord.value = true;
                break;
        }        
    }

    /// <summary>
    /// True adds the row to the controller's goods. False removes it by the item's IndexID in STALL
    /// mode and redraws the own-shop grid.
    /// </summary>
    public void AdjustHandler(StallGoods _good, bool _status)
    {
        if (_status)
        {
            mTownDC.AddGoods(_good);
        }
        else
        {
            mTownDC.RemoveGoods(_good.GoodsItem.IndexID, UIItemLibraryMainHandler.eLibraryHandleType.STALL);
            BtnMyShopHandler();
        }        
    }

    /// <summary>
    /// The amount counts one per log entry, so it is the number of sales records.
    /// </summary>
    private void GetSellListDetailValue(List<SellLog> _mySellLog  , ref int _totalAmount , ref int _totalMoney1 , ref int _totalMoney2)
    {
        foreach (SellLog _good in _mySellLog)
        {
            _totalAmount++;
            _totalMoney1 += _good.Money1;
            _totalMoney2 += _good.Money1;
        }
    }

    /// <summary>
    /// OnStallGoodsBoughtNotify also calls this to redraw after appending. Totals restart at zero
    /// on every call, the revenue widgets are shown, the category button is hidden and the mode
    /// becomes SELLLOG.
    /// </summary>
    public void OnStallGetLogResult(List<SellLog> sellLogList)
    {
        nowSellList = sellLogList;
        Label_Stall_Info.gameObject.SetActive(true);
        Label_Amount.gameObject.SetActive(true);
        UI_Revenue.SetActive(true);

        int _totalAmount = 0;
        int _totalMoney1 = 0;
        int _totalMoney2 = 0;

        GetSellListDetailValue(nowSellList, ref _totalAmount, ref _totalMoney1, ref _totalMoney2);

        SetText(Label_Amount, _totalAmount);

        SetText(Label_Coin_Gold_ForSale, _totalMoney1);

        SetText(Label_Coin_Silver_ForSale, _totalMoney2);

        BTN_Switch.btn.gameObject.SetActive(false);

        nowStallType = eStallType.SELLLOG;
        UI_Content_SellLog.Display(nowSellList);
    }

    private void OnStallEnd(int allSellCount, int allMoney1)
    {
        SetStallStatus();
    }

    private void OnStallStartResult()
    {
        SetStallStatus();
    }

    private void OnStallGoodsBoughtNotify(SellLog sellLog, bool isOver, int allSellCount, int allMoney1)
    {
        // Nothing happens while viewing another player's stall. For the player's own stall, the
        // sold item is removed from the controller's goods by IndexID and the active view is
        // redrawn. The log receives the entry only if it was already loaded.
        if (nowStallType != eStallType.OTHER)
        {
            if (nowSellList != null)
            {
                nowSellList.Add(sellLog);
            }
            mTownDC.RemoveGoods(sellLog.Item.IndexID, UIItemLibraryMainHandler.eLibraryHandleType.STALL);

            if (nowStallType == eStallType.SELLLOG)
            {
                OnStallGetLogResult(nowSellList);
            }
            else if (nowStallType == eStallType.SELF)
            {
                UI_Content.Display(mTownDC.GetNowStallGoods().stallGoods);
            }
        }
    }

    /// <summary>
    /// After a purchase, the goods list is fetched again by the owner's id, and the layout is
    /// redrawn in the callback so the grid shows the remaining goods.
    /// </summary>
    private void OnStallGoodsBuyResult()
    {
        mTownDC.UI_SendFindStallGoodsList(mTownDC.GetNowStallGoods().stallOwnerId,
            () =>
            {
                SetStallStatus();
            });
    }
}
