/*
 * Runs the hero quest screen, switching between the search map, the hero reward panel and the
 * treasure reward panel. In fixed-recruit mode it only shows the hero panel for the recruited
 * hero. Otherwise it listens for search results and starts from cached or current search data, or
 * asks the server to enter the search first. A search sends a message, and the result callback
 * picks a reward panel by reward type. The reward panels' close and continue buttons lead back to
 * the map or repeat the same search.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class UIHeroQuestHandler : UIHandler
{
    public UILabel labMoney1;
    public UILabel labMoney3;

    public UIHeroQuestMapHandler panelQuestMap;
    public UIHeroQuestGetHeroHandler panelQueseGetHero;
    public UIHeroQuestTreasureHandler panelQuestTreasure;

    public override void CheckUIObject()
    {
        if (!labMoney1) LogNullField("labMoney1");
        if (!labMoney3) LogNullField("labMoney3");

        if (!panelQuestMap) LogNullField("panelQuestMap");
        if (!panelQueseGetHero) LogNullField("panelQueseGetHero");
        if (!panelQuestTreasure) LogNullField("panelQuestTreasure");
    }

    public Action OnCloseSearchDelegate { set { panelQuestMap.OnClickCloseDelegate = value; } }


    void Start()
    {
        // DoStart runs before UpdateHero because UpdateAll reads the hero that DoStart takes from
        // GameWorld.
        if (GameWorld.gUISubType == GameWorld.UISubType.HeroQuest_FromFixRecruit)
        {
            panelQuestMap.gameObject.SetActive(false);
            panelQuestTreasure.gameObject.SetActive(false);
            panelQueseGetHero.gameObject.SetActive(true);

            panelQueseGetHero.DoStart();
            UpdateHero();
        }
        else
        {
            MsgHandler.Instance.HeroSearchResult += OnSearchFinish;
            // The object cached for the view switch takes priority, and the static current search
            // data is the fallback.
            HeroSearchData _data = (HeroSearchData)Singleton<UIManager>.Instance.TakeCacheObject() ?? HeroSearchData.curHeroSearchData;
            if (_data != null)
                OnEnterSearch(_data);
            else
            {   // back from a fixed recruit's hero, no search entered yet: the map waits for the enter-search answer
                panelQuestMap.gameObject.SetActive(false);
                MsgHandler.Instance.EnterHeroSearchResult += OnEnterSearchResult;
                CClientSendMessage.SendEnterHeroSearch();
            }
        }
    }

    void OnEnterSearchResult(HeroSearchData iData)
    {
        Singleton<UIManager>.Instance.TakeCacheObject();    // the guild cached it for a switch to this view, which is already here
        OnEnterSearch(iData);
    }

    void Update()
    {
        panelQueseGetHero.DoUpdate();
    }

    /// <summary>
    /// Both events are removed even if only one was added, since removing a handler that was never
    /// added to a C# event does nothing.
    /// </summary>
    void OnDestroy()
    {
        MsgHandler.Instance.HeroSearchResult -= OnSearchFinish;
        MsgHandler.Instance.EnterHeroSearchResult -= OnEnterSearchResult;
        panelQueseGetHero.DoDestroy();
    }

    void UpdateHero()
    {
        SetText(labMoney1, GameWorld.MyGuild.Money1_2 + string.Empty);
        SetText(labMoney3, GameWorld.MyGuild.Money3 + string.Empty);
        panelQueseGetHero.UpdateAll();
    }

    /// <summary>
    /// The reward panels' buttons are wired here rather than in Start, so they are also wired on
    /// the path that waits for the enter-search answer.
    /// </summary>
    public void OnEnterSearch(HeroSearchData iHeroSearchData)
    {

        panelQuestTreasure.gameObject.SetActive(false);
        panelQueseGetHero.gameObject.SetActive(false);
        panelQueseGetHero.OnClickCloseDelegate = OnCloseReward;
        panelQueseGetHero.OnClickContinueDelegate = OnClickContinue;
        panelQuestTreasure.OnClickCloseDelegate = OnCloseReward;
        panelQuestTreasure.OnClickContinueDelegate = OnClickContinue;

        mCacheData = iHeroSearchData;
        DisplayMoney(labMoney1, labMoney3, null, null, null);
        panelQuestMap.Display(iHeroSearchData);
    }


    HeroSearchData mCacheData;

    int mCacheMissionPos = 1;
    /// <summary>
    /// DisplayCost stores iPos in the map first. The cost shown with the later reward, and any
    /// Continue, then reuse this position.
    /// </summary>
    public void OnClickSearch(int iPos)
    {
        panelQuestMap.DisplayCost(iPos);
        CClientSendMessage.SendHeroSearch(iPos, panelQuestMap.SearchType);
    }

    void OnSearchFinish(HeroSearchReward iReward)
    {
        DisplayMoney(labMoney1, labMoney3, null, null, null);
        panelQuestMap.Disable();

        RewardAdapter tAdapter = GetRewardAdapter(iReward);

        // Cost is read back from the map's current position and search type, which are those of
        // the search just sent. Any other reward type shows the map again with no reward panel.
        switch (tAdapter.Type)
        {
            case eRewardType.HeroList:
                panelQueseGetHero.Display((List<GameHero>)tAdapter.Object);
                panelQueseGetHero.DisplayCost(panelQuestMap.MoneyType, panelQuestMap.Money);
                break;
            case eRewardType.Composite:
                panelQuestTreasure.Display(tAdapter);
                panelQuestTreasure.DisplayCost(panelQuestMap.MoneyType, panelQuestMap.Money);
                break;
            default:
                panelQuestMap.Display();
                break;
        }
    }

    void OnCloseReward()
    {
        panelQueseGetHero.Disable();
        panelQuestTreasure.Disable();
        panelQuestMap.Display();
    }

    void OnClickContinue()
    {
        OnCloseReward();    // the map again until the result comes, so that a refused search leaves it
        CClientSendMessage.SendHeroSearch(panelQuestMap.SearchPos, panelQuestMap.SearchType);
    }
}
