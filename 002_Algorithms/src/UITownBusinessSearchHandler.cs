/*
 * Collects search filters for the town business screen and passes them to a callback registered
 * from outside. Display resets the job and gem filters, stores the business type and wires the
 * buttons. The job and gem buttons open a UITownBusinessSearch_TypeHander picker, and its callback
 * writes mJob or mGem and refreshes the matching label. On search, each text input is parsed by
 * SearchStrChangeToInt, where -1 marks an empty or unreadable field. ORDERS builds an OrderSearch
 * and any other type builds a GoodsSearch; after the callback runs, the panel resets the pickers
 * and hides itself.
 */
using System;

public class UITownBusinessSearchHandler : UIHandler
{
    public UnityEngine.Collider			BTN_Close;
    public UIInput						UI_ItemName;
    public UnityEngine.Collider			C_UI_JobType;
    public UILabel						Label_JobType;
    public UIInput						UI_MinCombat;
    public UIInput						UI_MaxCombat;

    public UIInput                      UI_MinTotalPrice;
    public UIInput                      UI_MaxTotalPrice;

    public UIInput                      UI_MinPlusLevel;
    public UIInput                      UI_MaxPlusLevel;

    public UnityEngine.Collider			C_UI_Gem;
    public UILabel						Label_Gem;

    public UnityEngine.Collider			BTN_Search;

    public UITownBusinessSearch_TypeHander jobSearch;
    public UITownBusinessSearch_TypeHander gemAttSearch;

    /// <summary>
    /// The selected job filter. A value of -1 means no job is chosen, and the label then shows the
    /// all-jobs text.
    /// </summary>
    private int							mJob = -1;
    private e_type_ExchangeAttrPower    mGem;
    private OrderSearch                 mOrderSearch;
    private GoodsSearch                 mGoodsSearch;

    private Action<OrderSearch>         mOnSearchOrderHandler;
    private Action<GoodsSearch>         mOnSearchSaleHandler;
    private UITownDataController        TownDC;
    /// <summary>
    /// Read by SetBtnAction to pick which search object the search button builds. While it is still
    /// NULL it falls into the goods branch.
    /// </summary>
    private UITownDataController.eBussinessType mBussinessType = UITownDataController.eBussinessType.NULL;

    public void Display(UITownDataController.eBussinessType _bussinessType)
    {
        // The filters reset on every Display, so a reopened panel starts from all jobs and all gem
        // attributes. The text inputs are not cleared here.
        mJob    = -1;
        mGem    = e_type_ExchangeAttrPower.AttrPowerType_all;
        TownDC  = GetHandler<UITownDataController>();

        mBussinessType = _bussinessType;
        // The buttons are wired only after mBussinessType is assigned, because SetBtnAction
        // branches on it.
        SetBtnAction();
        UpdateJobDisplay();
        UpdateGemDisplay();
    }

    private void SetBtnAction()
    {
        if(C_UI_JobType != null)
        {
            SetOnClick(C_UI_JobType,()=>{
                jobSearch.gameObject.SetActive(true);
                // The picker callback is set again on each click before the picker is displayed,
                // so the chosen number lands in mJob and the label refreshes.
                jobSearch.SetSearchTypeHandle(delegate(int _jonNum){
                    mJob = _jonNum;
                    UpdateJobDisplay();
                });
                jobSearch.Display();
            });
        }

        if(C_UI_Gem != null)
        {
            SetOnClick(C_UI_Gem,()=>{
                gemAttSearch.gameObject.SetActive(true);
                gemAttSearch.SetSearchTypeHandle(delegate(int _gemNum){
                    // The picker returns a plain int that is cast straight to the enum, so each
                    // picker entry's typeNum must be a valid e_type_ExchangeAttrPower value.
                    mGem = (e_type_ExchangeAttrPower)_gemNum;
                    UpdateGemDisplay();
                });
                gemAttSearch.Display();
            });
        }

        // ORDERS builds an OrderSearch without the plus-level and gem filters. Every other type,
        // including NULL, builds a GoodsSearch that also carries those filters.
        if(mBussinessType == UITownDataController.eBussinessType.ORDERS)
        {
            SetOnClick(BTN_Search,()=>{
                mOrderSearch = new OrderSearch();
                mOrderSearch.Name           = UI_ItemName.value;
                mOrderSearch.Job            = mJob;
                // A blank or non-numeric range field becomes -1; for example, an empty max-combat
                // box gives FightValueMax = -1.
                mOrderSearch.FightValueMin  = SearchStrChangeToInt(UI_MinCombat.value);
                mOrderSearch.FightValueMax  = SearchStrChangeToInt(UI_MaxCombat.value);
                mOrderSearch.AllMoneyMin    = SearchStrChangeToInt(UI_MinTotalPrice.value);
                mOrderSearch.AllMoneyMax    = SearchStrChangeToInt(UI_MaxTotalPrice.value);

                // If no handler is registered, the criteria are dropped but the panel still
                // closes.
                if(mOnSearchOrderHandler != null)
                    mOnSearchOrderHandler(mOrderSearch);
                CloseSelf();
            });
        }else
        {
            SetOnClick(BTN_Search,()=>{
                mGoodsSearch = new GoodsSearch();
                mGoodsSearch.Name           = UI_ItemName.value;
                mGoodsSearch.Job            = mJob;
                mGoodsSearch.FightValueMin  = SearchStrChangeToInt(UI_MinCombat.value);
                mGoodsSearch.FightValueMax  = SearchStrChangeToInt(UI_MaxCombat.value);
                mGoodsSearch.AllMoneyMin    = SearchStrChangeToInt(UI_MinTotalPrice.value);
                mGoodsSearch.AllMoneyMax    = SearchStrChangeToInt(UI_MaxTotalPrice.value);
                mGoodsSearch.IntensifyMin   = SearchStrChangeToInt(UI_MinPlusLevel.value);
                mGoodsSearch.IntensifyMax   = SearchStrChangeToInt(UI_MaxPlusLevel.value);
                mGoodsSearch.AttrPowerType  = mGem;

                if(mOnSearchSaleHandler != null)
                    mOnSearchSaleHandler(mGoodsSearch);
                CloseSelf();
            });
        }

        SetOnClick(BTN_Close,()=>{CloseSelf();});
    }

    private void CloseSelf()
    {
        // Each picker is reset only when its button collider is assigned, matching the guard in
        // SetBtnAction. Clearing the toggles means the next opening shows nothing selected.
        if(C_UI_JobType != null)
        {
            jobSearch.SetAllToggleOff();
            jobSearch.gameObject.SetActive(false);
        }
            

        if(C_UI_Gem != null)
        {
            gemAttSearch.SetAllToggleOff();
            gemAttSearch.gameObject.SetActive(false);
        }

        gameObject.SetActive(false);
    }

    public void UpdateJobDisplay()
    {
        if(C_UI_JobType != null)
        {
            if(mJob != -1)
                SetText(Label_JobType,Singleton< GameText >.Instance.GetText(Singleton< GameText >.Instance.Text_HeroJob,mJob));
            else
                SetText(Label_JobType,Singleton< GameText >.Instance.GetText(eGameText.All));
        }
    }

    public void UpdateGemDisplay()
    {
        if(C_UI_Gem != null)
        {
            // The label text is looked up by the enum's integer value in Text_GemAttType, so
            // AttrPowerType_all displays whichever entry that value indexes.
            SetText(Label_Gem,Singleton< GameText >.Instance.GetText(Singleton< GameText >.Instance.Text_GemAttType,(int)mGem));
        }
    }

    /// <summary>
    /// Returns -1 for null or empty text and for text that int.Parse rejects, such as "12a" or a
    /// number beyond int range, and logs an error in the failing case; "250" returns 250.
    /// </summary>
    public int SearchStrChangeToInt(string _str)
    {
        if(string.IsNullOrEmpty(_str))
            return -1;

        if(_str.Length <= 0)
            return -1;

        try
        {
            return int.Parse(_str);
        }catch(Exception _ex)
        {
            UnityEngine.Debug.LogError("Search file can translant to Int");
            return -1;
        }
    }

    public void SetOnClickOrderSearch(Action<OrderSearch> _onClick)
    {
        // A null argument leaves the earlier handler in place instead of clearing it.
        if(_onClick != null)
            mOnSearchOrderHandler = _onClick;
    }

    public void SetOnClickGoodsSearch(Action<GoodsSearch> _onClick)
    {
        // Same rule as the order handler: null never overwrites a handler already set.
        if(_onClick != null)
            mOnSearchSaleHandler = _onClick;
    }
}
