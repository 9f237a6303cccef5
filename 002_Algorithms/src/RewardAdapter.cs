/*
 * Reduces reward or cost data to a Type, Object and Count triple for display. Exchange objects
 * yield a single entry checked against the guild's holdings; hero-search rewards are forwarded to
 * the list path with elite, exp and manual set to zero. The list path collects every non-empty
 * part in a dictionary and picks a single type or Composite from how many parts it found. Each
 * constructor calls one Adapter overload, and the fields are exposed only through getters.
 */
using System.Collections.Generic;

/// <summary>
/// RewardAdapter
/// </summary>
public class RewardAdapter
{
    private eRewardType mType;
    private object      mObject;
    private int         mCount;
    private bool        mIsEnough;

    //==============================================================================================================

    public RewardAdapter(List<GameHero> iHeroList, List<ActorItem> iItemList, int iMoney1, int iMoney2, int iMoney3, int iElite, int iExp, int iManual)
    {
        Adapter(iHeroList, iItemList, iMoney1, iMoney2, iMoney3, iElite, iExp, iManual);
    }

    public RewardAdapter(ExchangeObject iExchangeObject)
    {
        Adapter(iExchangeObject);
    }

    public RewardAdapter(HeroSearchReward iHeroSearchReward)
    {
        Adapter(iHeroSearchReward);
    }

    public eRewardType Type { get { return mType; } }

    public object Object { get { return mObject; } }

    public int Count { get { return mCount; } }

    public bool IsEnough { get { return mIsEnough; } }

    //==============================================================================================================

    private void Adapter(ExchangeObject iExchangeObject)
    {
        // An exchange entry counts as one reward; the branches below keep only the first of Item,
        // Money1, Money2, Money3 that is present.
        mCount = 1;

        if (iExchangeObject.Item != null)
        {
            mType               = eRewardType.Item;
            mObject             = iExchangeObject.Item;
            // IsEnough is true when the guild holds at least the item's stack number.
            mIsEnough           = GameWorld.MyGuild.GetItemCount(iExchangeObject.Item.ItemID) >= iExchangeObject.Item.GetStackNum();
        }
        else if (iExchangeObject.Money1 > 0)
        {
            mType               = eRewardType.Money1;
            // The amount is stored boxed in Object, and Count stays 1 rather than the amount.
            mObject             = iExchangeObject.Money1;
            mIsEnough           = GameWorld.MyGuild.Money1 >= iExchangeObject.Money1;
        }
        else if (iExchangeObject.Money2 > 0)
        {
            mType               = eRewardType.Money2;
            mObject             = iExchangeObject.Money2;
            mIsEnough           = GameWorld.MyGuild.Money2 >= iExchangeObject.Money2;
        }
        else if (iExchangeObject.Money3 > 0)
        {
            mType               = eRewardType.Money3;
            mObject             = iExchangeObject.Money3;
            mIsEnough           = GameWorld.MyGuild.Money3 >= iExchangeObject.Money3;
        }
        else
        {
            // With nothing present, Count is 0 and Type, Object and IsEnough keep their field
            // defaults.
            mCount = 0;
        }
    }

    private void Adapter(HeroSearchReward iHeroSearchReward)
    {
        Adapter(iHeroSearchReward.heroList, iHeroSearchReward.ItemList, iHeroSearchReward.Money1, iHeroSearchReward.Money2, iHeroSearchReward.Money3, 0, 0, 0);
    }

    private void Adapter(List<GameHero> iHeroList, List<ActorItem> iItemList, int iMoney1, int iMoney2, int iMoney3, int iElite, int iExp, int iManual)
    {
        Dictionary<eRewardType, object> cValueDict = new Dictionary<eRewardType, object>();

        if (iHeroList != null && iHeroList.Count > 0)
        {
            // mCount starts at its default of 0; heroes and items add one per element and each
            // currency adds one, so 2 heroes plus Money1 of 100 give Count 3.
            mCount += iHeroList.Count;
            cValueDict.Add(eRewardType.HeroList, iHeroList);
        }

        if (iItemList != null && iItemList.Count > 0)
        {
            mCount += iItemList.Count;
            cValueDict.Add(eRewardType.ItemList, iItemList);
        }

        if (iMoney1 > 0)
        {
            cValueDict.Add(eRewardType.Money1, iMoney1);
            mCount++;
        }

        if (iMoney2 > 0)
        {
            cValueDict.Add(eRewardType.Money2, iMoney2);
            mCount++;
        }

        if (iMoney3 > 0)
        {
            cValueDict.Add(eRewardType.Money3, iMoney3);
            mCount++;
        }

        if (iElite > 0)
        {
            cValueDict.Add(eRewardType.Elite, iElite);
            mCount++;
        }

        if (iExp > 0)
        {
            // iExp is filed under GuildExp.
            cValueDict.Add(eRewardType.GuildExp, iExp);
            mCount++;
        }

        if (iManual > 0)
        {
            cValueDict.Add(eRewardType.Manual, iManual);
            mCount++;
        }

        if (cValueDict.Count == 0)
        {
            mType = eRewardType.None;
        }
        else if (cValueDict.Count == 1)
        {
            // The loop runs once, copying the only key and value; a list of three items alone
            // gives Type ItemList, Object that list and Count 3.
            foreach (KeyValuePair<eRewardType, object> cValue in cValueDict)
            {
                mType = cValue.Key;
                mObject = cValue.Value;
            }
        }
        else
        {
            // With two or more parts, Object is the dictionary itself, keyed by reward type.
            mType   = eRewardType.Composite;
            mObject = cValueDict;
        }
    }
}
