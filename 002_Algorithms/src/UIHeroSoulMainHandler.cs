/*
 * Runs the hero-soul exchange screen: a soul grid, an exchange item grid, the coin amounts and a
 * countdown to the next refresh. Awake subscribes to the refresh and exchange results and wires
 * the buttons, and OnDestroy removes those subscriptions. Clicks only send requests, and each
 * result handler redraws just the part it affects from the cached ExchangeSoulData.
 */
using System;
using UnityEngine;

public class UIHeroSoulMainHandler : UIHandler
{
    public BoxCollider btnClose;
    public UILabel labTime;

    public BoxCollider btnRefresh;
    public UILabel labCoinGold;
    public UILabel labCoinSilver;

    public UIHeroSoulGridHandler hdlSoulGrid;
    public UIHeroSoulItemGridHandler hdlItemGrid;

    private ExchangeSoulData mCacheExchangeSoulData;

    public Action OnClickCloseDelegate
    {
        set
        {
            // Replaces the close action set in Awake, BackToPreView, with the given one.
            SetOnClick(btnClose, value);
        }
    }

    void Awake()
    {
        Singleton<MsgHandler>.Instance.SoulExchangeResult += OnExchangeFinish;
        Singleton<MsgHandler>.Instance.RefreshSoulResult += OnRefreshFinish;

        hdlItemGrid.OnClick = OnClickExchange;
        SetOnClick(btnRefresh, OnClickRefresh);
        SetOnClick(btnClose, BackToPreView);        
    }

    void Start()
    {
        // 從公會來時帶著伺服器的資料；返回本畫面時用最近一次的
        Display((ExchangeSoulData)Singleton<UIManager>.Instance.TakeCacheObject() ?? ExchangeSoulData.curExchangeSoulData);
    }

    void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.SoulExchangeResult -= OnExchangeFinish;
        Singleton<MsgHandler>.Instance.RefreshSoulResult -= OnRefreshFinish;
    }

    void Update()
    {
        if (mCacheExchangeSoulData != null)
        {
            // Redrawn every frame so the countdown stays current.
            SetText(labTime, mCacheExchangeSoulData.RemainRefreshTime);
        }
    }

    /// <summary>
    /// The money labels are refreshed first, then the cached data that later result handlers read.
    /// </summary>
    public void Display(ExchangeSoulData iExchangeSoulData)
    {
        DisplayMoney(labCoinGold, labCoinSilver, null, null, null);
        mCacheExchangeSoulData = iExchangeSoulData;
        hdlSoulGrid.Display(mCacheExchangeSoulData.HeroList);
        hdlItemGrid.Display(mCacheExchangeSoulData.ExchangeObjList);
    }

    private void OnClickRefresh()
    {
        CClientSendMessage.SendRefreshSoul();
    }

    private void OnClickExchange(ExchangeObject iExchangeObject)
    {
        CClientSendMessage.SendSoulExchange(iExchangeObject);
    }

    private void OnRefreshFinish()
    {
        DisplayMoney(labCoinGold, labCoinSilver, null, null, null);
        // Only the soul grid and the coins are redrawn after a refresh; both come from the already
        // cached data object, not from the message.
        hdlSoulGrid.Display(mCacheExchangeSoulData.HeroList);
    }

    private void OnExchangeFinish()
    {
        DisplayMoney(labCoinGold, labCoinSilver, null, null, null);
        // After an exchange only the item grid and the coins are redrawn, again from the cached
        // data.
        hdlItemGrid.Display(mCacheExchangeSoulData.ExchangeObjList);
    }

}
