/*
 * Search map panel where two toggles choose a single or a ten-fold search, and the cost label and
 * money icons follow the chosen type and the search position. Display(HeroSearchData) must come
 * before any cost is shown, because MoneyType, Money and the free check all read that data. The
 * quest handler reads SearchPos, SearchType, MoneyType and Money back to send the search and to
 * show its cost with the reward.
 */
using System;
using UnityEngine;

public class UIHeroQuestMapHandler : UIHandler
{

    public BoxCollider btnClose;
    public UIToggle toggleQuest1;
    public UIToggle toggleQuest2;

    public UILabel labQuest1;
    UITextFormat mTxfQuest1;
    UITextFormat txfQuest1
    {
        get { return this.GetComponent<UILabel, UITextFormat>(labQuest1, mTxfQuest1); }
    }

    public UILabel labQuest2;
    UITextFormat mTxfQuest2;
    UITextFormat txfQuest2
    {
        get { return this.GetComponent<UILabel, UITextFormat>(labQuest2, mTxfQuest2); }
    }
    public UISprite[] sprMoney;
    public UILabel labMoney;

    public Action OnClickCloseDelegate { set { SetOnClick(btnClose, value); } }
    public Action<HeroSearchData.heroSearch_type> OnSeletSearchTypeDelegate;

    HeroSearchData mCacheData;
    int mSearchPos = 1;
    public int SearchPos
    {
        get { return mSearchPos; }
    }



    HeroSearchData.heroSearch_type mSearchType;
    public HeroSearchData.heroSearch_type SearchType
    {
        get { return mSearchType; }
    }

    public e_type_money MoneyType
    {
        get { return mCacheData.GetMoneyType(SearchPos, mSearchType); }
    }

    public int Money
    {
        get { return mCacheData.GetMoneyCost(SearchPos, mSearchType); }
    }

    void Awake()
    {

        SetOnClick(btnClose, BackToPreView);

        SetOnActive(toggleQuest1, () => { OnSeletSearchType(HeroSearchData.heroSearch_type.Search_once); });
        SetOnActive(toggleQuest2, () => { OnSeletSearchType(HeroSearchData.heroSearch_type.Search_ten); });
        SetText(labQuest1, txfQuest1, 1);
        SetText(labQuest2, txfQuest2, 10);
        SetText(labMoney, string.Empty);
        // The default search type is the single search, matching the first toggle being switched
        // on below.
        mSearchType = HeroSearchData.heroSearch_type.Search_once;
        toggleQuest1.value = true;
    }

    /// <summary>
    /// Shows the panel again, keeping the cached data, position and type from the last search.
    /// </summary>
    public void Display()
    {
        gameObject.SetActive(true);
    }

    public void Display(HeroSearchData iHeroSearchData)
    {
        mCacheData = iHeroSearchData;
        DisplayCost(mSearchPos);
        gameObject.SetActive(true);
    }

    void OnSeletSearchType(HeroSearchData.heroSearch_type iType)
    {
        mSearchType = iType;
        DisplayCost(mSearchPos);
        if (OnSeletSearchTypeDelegate != null)
            OnSeletSearchTypeDelegate(iType);
    }

    /// <summary>
    /// Sets the position first, because MoneyType and Money read it. The free text, with FreeCount
    /// filled in, replaces the cost only for a single search when the data reports it free.
    /// Ten-fold searches always show the cost.
    /// </summary>
    public void DisplayCost(int iPos)
    {
        mSearchPos = iPos;
        for (int i = 0; i < sprMoney.Length; i++)
            DisplayMoneyMini(sprMoney[i], MoneyType);

        if (SearchType == HeroSearchData.heroSearch_type.Search_once && mCacheData.isFree())
        {
            SetText(labMoney, string.Format("本日免費(剩餘次數{0})",mCacheData.FreeCount));
            
        }
        else
        {
            SetText(labMoney, eGameText.NEGATIVE, Money);            
        }
    }
}
