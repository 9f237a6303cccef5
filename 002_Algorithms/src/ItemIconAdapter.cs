/*
 * Wraps one reward (an ActorItem, a GameHero, or an integer amount of a currency-like reward type)
 * behind one set of delegate getters, so icon code can ask for id, name, level, amounts, icons,
 * grade colour and sufficiency without knowing which kind it holds. Constructors first install
 * default delegates, then an Adapter overload records the type and object and swaps in closures
 * that read mObj each time they are called. The obj setter routes new values: when the kind
 * already matches mType it only replaces mObj, because the closures pick it up lazily, otherwise
 * it rebuilds through Adapter. An ExchangeObject is reduced to its item or its first positive
 * money field.
 */
using System;
using UnityEngine;

public class ItemIconAdapter
{
    /// <summary>
    /// Pairs a reward type with its payload so the obj setter can take any supported kind as one
    /// value; the int constructor stores the amount boxed.
    /// </summary>
    public struct ItemStruct
    {
        public eRewardType type;
        public object obj;

        public ItemStruct(ActorItem iItem)
        {
            type = eRewardType.Item;
            obj = iItem;
        }

        public ItemStruct(GameHero iHero)
        {
            type = eRewardType.Hero;
            obj = iHero;
        }

        public ItemStruct(eRewardType iType, int iValue)
        {
            type = iType;
            obj = iValue;
        }
    }

    /// <summary>
    /// Decides which delegate set is installed; it holds the enum's default value until an Adapter
    /// overload runs.
    /// </summary>
    private eRewardType mType;
    public eRewardType type
    {
        get { return mType; }
    }

    private object mObj;
    public object obj
    {
        get { return mObj; }
        // Only ActorItem, ItemStruct and ExchangeObject are handled; a GameHero or any other value
        // assigned here is ignored.
        set
        {
            //同一类赋值快捷方式
            if (value is ActorItem)
            {
                if (mType == eRewardType.Item)
                    mObj = value;
                else
                    Adapter((ActorItem)value);
            }
            else if (value is ItemStruct)
            {
                if (((ItemStruct)value).type == mType)
                    mObj = ((ItemStruct)value).obj;
                else
                    Adapter((ItemStruct)value);
            }
            else if (value is ExchangeObject)
                Adapter((ExchangeObject)value);
        }
    }
    public ActorItem actorItem
    {
        get { return mObj as ActorItem; }
    }
    public GameHero gameHero
    {
        get { return mObj as GameHero; }
    }

    /// <summary>
    /// Public delegate fields carry the per-kind behaviour; callers invoke them rather than
    /// inspecting mObj, and may also replace them.
    /// </summary>
    public System.Func<int> GetItemID;
    public System.Func<string> GetName;
    public System.Func<int> GetLevel;
    public System.Func<int> GetAmount;
    public System.Func<uint> GetAmountGuild;
    public System.Func<int> GetBagIcon;
    public System.Func<int> GetMiniIcon;
    public System.Func<int> GetBagIconBgSpriteID;
    public System.Func<Color> GetGradeSpriteColor;
    public System.Func<bool> IsEnough;

    public ItemIconAdapter() { InitFunc(); }
    public ItemIconAdapter(ActorItem iItem) : this() { Adapter(iItem); }
    public ItemIconAdapter(GameHero iHero) : this() { Adapter(iHero); }
    public ItemIconAdapter(eRewardType iType, int iValue) : this() { Adapter(iType, iValue); }

    private void InitFunc()
    {
        // Defaults for the parameterless constructor and before any Adapter call: -1 for ids,
        // levels and icons, an empty name, zero amounts, the BuFa1 grade background and colour,
        // and IsEnough true.
        GetItemID = () => -1;
        GetName = () => string.Empty;
        GetLevel = () => -1;
        GetAmount = () => 0;
        GetAmountGuild = () => 0;
        GetBagIcon = () => -1;
        GetMiniIcon = () => -1;
        GetBagIconBgSpriteID = () => Singleton<GameSprite>.Instance.GetBagIconBgSpriteID(eGradeLevel.BuFa1);
        GetGradeSpriteColor = () => Utility.HexToColor(Singleton<GameColor>.Instance.GetGradeSpriteColor(eGradeLevel.BuFa1));
        IsEnough = () => true;
    }

    /// <summary>
    /// The casts assume obj matches the struct type, for example a boxed int for money types; types
    /// not listed, such as None, leave the adapter unchanged.
    /// </summary>
    private void Adapter(ItemStruct iStruct)
    {
        switch (iStruct.type)
        {
            case eRewardType.Item:
                if (mType == iStruct.type)
                    mObj = (ActorItem)iStruct.obj;
                else
                    Adapter((ActorItem)iStruct.obj);
                break;
            case eRewardType.Hero:
                if (mType == iStruct.type)
                    mObj = (GameHero)iStruct.obj;
                else
                    Adapter((GameHero)iStruct.obj);
                break;
            case eRewardType.Money1:
            case eRewardType.Money2:
            case eRewardType.Money3:
            case eRewardType.Elite:
            case eRewardType.GuildExp:
            case eRewardType.HeroExp:
            case eRewardType.Manual:
                if (mType == iStruct.type)
                    mObj = (int)iStruct.obj;
                else
                    Adapter(iStruct.type, (int)iStruct.obj);
                break;
            default:
                break;
        }
    }

    private void Adapter(ActorItem iItem)
    {
        mType = eRewardType.Item;
        mObj = iItem;

        // Each closure reads actorItem at call time, so a later same-type swap through the setter
        // is reflected without rebuilding; a null item gives the same fallbacks as InitFunc.
        GetItemID = () => actorItem == null ? -1 : actorItem.ItemID;
        GetName = () => actorItem == null ? string.Empty : actorItem.GetName();
        GetLevel = () => actorItem == null ? -1 : actorItem.GetIntensifyLevel();
        GetAmount = () => actorItem == null ? 0 : (int)actorItem.GetStackNum();
        // Stock of this item id held by GameWorld.MyGuild.
        GetAmountGuild = () => (uint)GameWorld.MyGuild.GetItemCount(actorItem.ItemID);
        GetBagIcon = () => actorItem == null ? -1 : actorItem.GetBagIcon();
        GetBagIconBgSpriteID = () => actorItem == null ? Singleton<GameSprite>.Instance.GetBagIconBgSpriteID(eGradeLevel.BuFa1) : actorItem.GetBagIconBgSpriteID();
        GetGradeSpriteColor = () => actorItem == null ? Utility.HexToColor(Singleton<GameColor>.Instance.GetGradeSpriteColor(eGradeLevel.BuFa1)) : actorItem.GetGradeSpriteColor();
    }

    private void Adapter(GameHero iHero)
    {
        mType = eRewardType.Hero;
        mObj = iHero;

        GetItemID = () => -1;
        GetName = () => gameHero == null ? string.Empty : gameHero.GetName();
        GetLevel = () => gameHero == null ? -1 : gameHero.Level;
        // A present hero counts as an amount of one.
        GetAmount = () => gameHero == null ? 0 : 1;
        GetBagIcon = () => gameHero == null ? -1 : gameHero.GetIcon();
        GetBagIconBgSpriteID = () => gameHero == null ? Singleton<GameSprite>.Instance.GetBagIconBgSpriteID(eGradeLevel.BuFa1) : gameHero.GetBagIconBgSpriteID();
        GetGradeSpriteColor = () => gameHero == null ? Utility.HexToColor(Singleton<GameColor>.Instance.GetGradeSpriteColor(eGradeLevel.BuFa1)) : gameHero.GetGradeSpriteColor();
    }

    private void Adapter(eRewardType iType, int iValue)
    {
        mType = iType;
        // mObj holds the amount as a boxed int.
        mObj = iValue;

        GetItemID = () => -1;
        GetLevel = () => -1;
        // Unboxes at call time, so a new int stored by the setter for the same type updates the
        // amount.
        GetAmount = () => (int)this.mObj;
        GetBagIcon = () => Singleton<GameSprite>.Instance.GetRewardSpriteID(mType);
        GetMiniIcon = () => Singleton<GameSprite>.Instance.GetMoneyMiniSpriteID(Utility.ConverMoneyType(iType));
        GetBagIconBgSpriteID = () => Singleton<GameSprite>.Instance.GetRewardBgSpriteID(mType);
        GetGradeSpriteColor = () => Color.white;
        // Guild stock is widened to long before comparing with the int amount; e.g. guild Money1
        // of 500 against an amount of 300 gives true.
        IsEnough = () => (long)GetAmountGuild() >= GetAmount();

        // Name and guild stock depend on the type; HeroExp has no guild stock and reads 0, so an
        // amount of 100 gives IsEnough false, while types outside these cases keep their earlier
        // GetName and GetAmountGuild.
        switch (mType)
        {
            case eRewardType.Money1:
                GetName = () => Singleton<GameText>.Instance.GetText(eGameText.Coin);
                GetAmountGuild = () => (uint)GameWorld.MyGuild.Money1;
                break;
            case eRewardType.Money2:
                GetName = () => Singleton<GameText>.Instance.GetText(eGameText.BindingCoin);
                GetAmountGuild = () => (uint)GameWorld.MyGuild.Money2;
                break;
            case eRewardType.Money3:
                GetName = () => Singleton<GameText>.Instance.GetText(eGameText.SilverCoin);
                GetAmountGuild = () => (uint)GameWorld.MyGuild.Money3;
                break;
            case eRewardType.Elite:
                GetName = () => Singleton<GameText>.Instance.GetText(eGameText.Essence);
                GetAmountGuild = () => (uint)GameWorld.MyGuild.Elite;
                break;
            case eRewardType.GuildExp:
                GetName = () => Singleton<GameText>.Instance.GetText(eGameText.GuildExp);
                GetAmountGuild = () => (uint)GameWorld.MyGuild.CurExp;
                break;
            case eRewardType.HeroExp:
                GetName = () => Singleton<GameText>.Instance.GetText(eGameText.HeroExp);
                GetAmountGuild = () => 0;
                break;
            case eRewardType.Manual:
                GetName = () => Singleton<GameText>.Instance.GetText(eGameText.Contribution);
                GetAmountGuild = () => (uint)GameWorld.MyGuild.CurManual;
                break;
        }
    }

    /// <summary>
    /// Sources are tried in order: item, then Money1, Money2, Money3, and the first positive money
    /// wins; e.g. Money1 = 0 and Money2 = 50 gives Money2 with amount 50.
    /// </summary>
    private void Adapter(ExchangeObject iExchangeObject)
    {
        if (iExchangeObject.Item != null)
        {
            // Assigning through the setter switches to item mode only when needed; IsEnough is
            // then replaced so it compares the guild's count of this item with its stack number.
            this.obj = iExchangeObject.Item;
            IsEnough = () => GameWorld.MyGuild.GetItemCount(actorItem.ItemID) >= actorItem.GetStackNum();
            return;
        }

        int value = iExchangeObject.Money1;
        if (value > 0)
        {
            // Same type already installed, so storing the new amount is enough.
            if (this.mType == eRewardType.Money1)
                this.mObj = value;
            else
                Adapter(eRewardType.Money1, value);
            return;
        }

        value = iExchangeObject.Money2;
        if (value > 0)
        {
            if (this.mType == eRewardType.Money2)
                this.mObj = value;
            else
                Adapter(eRewardType.Money2, value);
            return;
        }

        value = iExchangeObject.Money3;
        if (value > 0)
        {
            if (this.mType == eRewardType.Money3)
                this.mObj = value;
            else
                Adapter(eRewardType.Money3, value);
            return;
        }

        // With no item and no positive money, only the type becomes None; mObj and the delegates
        // stay as they were.
        mType = eRewardType.None;
    }

}

/// <summary>
/// Adds no members and inherits all behaviour unchanged.
/// </summary>
public class ItemAdapter : ItemIconAdapter { };
