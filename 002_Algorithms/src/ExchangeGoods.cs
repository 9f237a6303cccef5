/*
 * Supports a trading exchange by reading its limits from SettingManager, gathering the player's
 * sellable pack items and the catalogue of orderable items, building submit objects for new
 * listings and purchase orders, and wrapping server Goods and PurchaseOrder protos in client
 * objects. Server data enters through Goods.CreateGoods and Order.CreateOrder, which copy the
 * proto fields once. Lists of them are then ordered in place by SortSellGoodsList or
 * SortOrderList, which pass a GoodsComparer or OrdersComparer built for the chosen rank. The
 * static availableOrderItemList is shared state, filled lazily from the CSV exchange table the
 * first time FindAvailableOrderItems finds it empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Proto_JavaNet;

/// <summary>
/// Stateless helpers apart from availableOrderItemList; each settings getter reads SettingManager
/// afresh on every call, so changed settings take effect immediately.
/// </summary>
public class ExchangeGoods {

    //可以出售物品时的最低vip等级 
    public static int EnableSellVipLevel()
    {
        return SettingManager.EXCHANGE_VIP_SUBMIT_GOODS;
    }

    public static int NoTaxVipLevel()
    {
        return SettingManager.EXCHANGE_NOT_TAX_VIP;
    }

    /// <summary>
    /// Treated as a percentage: Order.TipMoney1 multiplies by it and divides by 100.
    /// </summary>
    public static int ExchangeTaxPer()
    {
        return SettingManager.EXCHANGE_TAX_PER;
    }

    //可发布金额上限
    public static int GoodsPriceMax()
    {
        return SettingManager.EXCHANGE_PRICE_MAX;
    }

    //基础单数 加上 VIP等级 乘以 每级增加的单数
    public static int EnableOrderCount()
    {
        return SettingManager.EXCHANGE_ORDER_COUNT_MAX + GameWorld.MyGuild.VIPLevel * SettingManager.EXCHANGE_ORDER_COUNT_MAX_VIP_ADD;
    }


    /// <summary>
    /// Builds a new list on each call, ordered as the guild's item dictionary enumerates; an item
    /// qualifies only if it is non-null, sits in the pack, is unbound and carries neither the GM
    /// lock nor the exchange lock.
    /// </summary>
    public static List<ActorItem> FindMyAvailableSellGoods()
    {
        List<ActorItem> tmpList = new List<ActorItem>();
        foreach (KeyValuePair<long, ActorItem> item in GameWorld.MyGuild.ItemList)
        {
            ActorItem tmpItem = item.Value;
            if (tmpItem != null
                && tmpItem.GetItemSite() == e_type_item_pos.ITEM_POS_TYPE_PACK
                && !tmpItem.isBinded
                && !tmpItem.IsLockByGm
                && !tmpItem.IsExchangeLock)
            {
                tmpList.Add(tmpItem);
            }
        }
        return tmpList;
    }

    /// <summary>
    /// Item ids of every non-null row of the exchange table; public and static, so every caller
    /// shares and can modify the same list.
    /// </summary>
    public static List<int> availableOrderItemList = new List<int>();
    /// <summary>
    /// Clears first so that a repeated call rebuilds the list instead of appending a second copy;
    /// ids repeated in the table are kept as repeats.
    /// </summary>
    static void InitAvailableOrderItems()
    {
        availableOrderItemList.Clear();
        foreach (CSVExchange csv in CSVExchange.CSVDataBase_Exchanges.Values)
        {
            if (csv == null)
                continue;
            availableOrderItemList.Add(csv.itemid);
        }
    }
    /// <summary>
    /// If the table yields no ids the list stays empty and the table is re-read on every call; each
    /// call also creates fresh ActorItem instances, one per id, in list order.
    /// </summary>
    public static List<ActorItem> FindAvailableOrderItems()
    {
        if (availableOrderItemList.Count == 0)
        {
            InitAvailableOrderItems();
        }
        List<ActorItem> orderItems = new List<ActorItem>();
        for (int i = 0; i < availableOrderItemList.Count; ++i)
        {
            
            ActorItem item = ActorItem.CreateExchangeAbleItem(availableOrderItemList[i]);
            orderItems.Add(item);
        }
        return orderItems;
    }

    /// <summary>
    /// Only the item's IndexID is stored, so the submit refers to the item by id rather than
    /// holding the object; count and money1 are copied unchecked.
    /// </summary>
    public static GoodsSubmit CreateGoodsSubmit(ActorItem goodsItem,int count,int money1)
    {
        GoodsSubmit goodsSubmit = new GoodsSubmit();
        goodsSubmit.ItemId = goodsItem.IndexID;
        goodsSubmit.GoodsCount = count;
        goodsSubmit.Money1 = money1;

        return goodsSubmit;
    }
    
    /// <summary>
    /// Unlike CreateGoodsSubmit, this keeps a reference to the ActorItem object itself.
    /// </summary>
    public static OrderSubmit CreateOrderSubmit(ActorItem orderItem, int count , int money1)
    {
        OrderSubmit os = new OrderSubmit();
        os.Count = count;
        os.Money1 = money1;
        os.OrderItem = orderItem;
        return os;
        
    }

    /// <summary>
    /// List.Sort reorders the passed list in place and is not stable, and the comparer returns 0 on
    /// ties, so equal elements may swap; the returned list is the same instance.
    /// </summary>
    public static List<Goods> SortSellGoodsList(List<Goods> goodsList, e_type_ExchangeRank sortType)
    {
        goodsList.Sort(new GoodsComparer(sortType));
        return goodsList;
    }

    public static List<Order> SortOrderList(List<Order> orderList, e_type_ExchangeRank sortType)
    {
        orderList.Sort(new OrdersComparer(sortType));
        return orderList;
    }

}


/// <summary>
/// Read-only client copy of a listed goods entry; the private constructor means instances come only
/// from CreateGoods.
/// </summary>
public class Goods
{
    long goodsId;
    int goodsCount;
    int money1;
    int tipMoney1Percent;
    int times;
    string ownerName;
    ActorItem item;
    private Goods()
    {
        
    }


    public static Goods CreateGoods(Proto_JavaNet.Goods goodsProto)
    {
        Goods goods = new Goods();
        goods.updateData(goodsProto);
        return goods;
    }

    /// <summary>
    /// When the proto carries no goodsItem the method returns early, leaving item null, so the Item
    /// property then returns null.
    /// </summary>
    void updateData(Proto_JavaNet.Goods goodsProto)
    {
        goodsId = goodsProto.goodsId;
        goodsCount = goodsProto.goodsCount;
        money1 = goodsProto.money1;
        tipMoney1Percent = goodsProto.tipMoney1;
        times = goodsProto.times;
        ownerName = goodsProto.ownerName;
        if (goodsProto.goodsItem == null)
        {
            return;
        }
        ActorItem item = ActorItem.CreateItem();
        item.UpdateAttributeByJava(goodsProto.goodsItem);
        this.item = item;
    }

    public long GoodsId
    {
        get
        {
            return goodsId;
        }
    }

    public int GoodsCount
    {
        get
        {
            return goodsCount;
        }
    }

    public int Money1
    {
        get
        {
            return money1;
        }
    }

    /// <summary>
    /// The first factor is widened to long, so the whole product is computed in 64 bits before
    /// dividing by 100; the quotient is truncated and cast back to int. For example, 5 percent of
    /// 30 money times 3 goods gives 450 / 100 = 4, while 1 percent of 10 times 5 gives 50 / 100 =
    /// 0, which becomes 1.
    /// </summary>
    public int TipMoney1
    {
        get
        {
            int tipMoney1 = (int)((long)tipMoney1Percent * money1 * goodsCount / 100);
            // A zero fee is raised to a minimum of 1.
            if (tipMoney1 == 0)
            {
                tipMoney1 = 1;
            }
            return tipMoney1;
        }
    }

    public int Times
    {
        get
        {
            return times;
        }
    }

    public string OwnerName
    {
        get
        {
            return ownerName;
        }
    }

    public ActorItem Item
    {
        get
        {
            return item;
        }
    }
}

/// <summary>
/// Request payload for a new listing; the fields are public as well as wrapped by properties, so
/// both paths write the same storage.
/// </summary>
public class GoodsSubmit
{
    public long itemId;
    public int goodsCount;
    public int money1;

    public GoodsSubmit()
    {
        
    }

    public long ItemId
    {
        get
        {
            return itemId;
        }
        set
        {
            itemId = value;
        }
    }

    public int GoodsCount
    {
        get
        {
            return goodsCount;
        }
        set
        {
            goodsCount = value;
        }
    }

    public int Money1
    {
        get
        {
            return money1;
        }
        set
        {
            money1 = value;
        }
    }

}

/// <summary>
/// Filter parameters for a goods search: page 1 of size 10 by default, with the other numeric
/// filters starting at -1 and the name empty.
/// </summary>
public class GoodsSearch
{
    public GoodsSearch()
    { 
        
    }

    int pageIndex = 1;
    public int PageIndex { get { return pageIndex; } set { pageIndex = value; } }
    int pageSize = 10;
    public int PageSize { get { return pageSize; } set { pageSize = value; } }

    e_type_ExchangeRank rank1;
    public e_type_ExchangeRank Rank1 { get { return rank1; } set { rank1 = value; } }
    
    int sortType = -1;
    public int SortType { get { return sortType; } set { sortType = value; } }
 
    int grade = -1;
    public int Grade { get { return grade; } set { grade = value; } }
 
    string name = string.Empty;
    public string Name { get { return name; } set { name = value; } }

    int job = -1;
    public int Job { get { return job; } set { job = value; } }

    int fightValueMin = -1;
    public int FightValueMin { get { return fightValueMin; } set { fightValueMin = value; } }

    int fightValueMax = -1;
    public int FightValueMax { get { return fightValueMax; } set { fightValueMax = value; } }

    int allMoneyMin = -1;
    public int AllMoneyMin { get { return allMoneyMin; } set { allMoneyMin = value; } }

    int allMoneyMax = -1;
    public int AllMoneyMax { get { return allMoneyMax; } set { allMoneyMax = value; } }

    int intensifyMin = -1;
    public int IntensifyMin { get { return intensifyMin; } set { intensifyMin = value; } }

    int intensifyMax = -1;
    public int IntensifyMax { get { return intensifyMax; } set { intensifyMax = value; } }

    e_type_ExchangeAttrPower attrPowerType;
    public e_type_ExchangeAttrPower AttrPowerType {get { return attrPowerType; } set { attrPowerType = value; } }
    
}


/// <summary>
/// Client copy of a purchase order; the private constructor means instances come only from
/// CreateOrder.
/// </summary>
public class Order
{
    long orderId;
    ActorItem item;
    int count;
    int money1;
    int times;
    string ownerName;

    private Order()
    {
        
    }

    public static Order CreateOrder(Proto_JavaNet.PurchaseOrder orderProto)
    {
        Order order = new Order();
        order.updateData(orderProto);
        return order;
    }

    /// <summary>
    /// The item is a fresh exchangeable template built from the model id, not an instance owned by
    /// the player.
    /// </summary>
    void updateData(Proto_JavaNet.PurchaseOrder orderProto)
    {
        item = ActorItem.CreateExchangeAbleItem(orderProto.itemModelId);
        orderId = orderProto.orderId;
        count = orderProto.count;
        money1 = orderProto.money1;
        times = orderProto.times;
        ownerName = orderProto.ownerName;
    }

    public long OrderId
    {
        get
        {
            return orderId;
        }
        set
        {
            orderId = value;
        }
    }

    public ActorItem Item
    {
        get
        {
            return item;
        }
        set
        {
            item = value;
        }
    }

    public int Count
    {
        get
        {
            return count;
        }
        set
        {
            count = value;
        }
    }

    public int Money1
    {
        get
        {
            return money1;
        }
        set
        {
            money1 = value;
        }
    }

    public int Times
    {
        get
        {
            return times;
        }
        set
        {
            times = value;
        }
    }

    public string OwerName
    {
        get
        {
            return ownerName;
        }
        set
        {
            ownerName = value;
        }
    }


    /// <summary>
    /// Uses the global exchange tax percentage rather than a per-order rate. For example, 5 percent
    /// of 100 money times 2 gives 10. The VIP check comes last, so it overrides both the computed
    /// fee and the minimum of 1, and it reads the current player's VIP level on every access.
    /// </summary>
    public int TipMoney1
    {
        get
        {
            // Widening to long keeps the product from overflowing int before the division by 100.
            int tipMoney1 = (int)((long)ExchangeGoods.ExchangeTaxPer() * money1 * count / 100);

            if (tipMoney1 == 0)
            {
                tipMoney1 = 1;
            }

            if (GameWorld.MyGuild.VIPLevel >= ExchangeGoods.NoTaxVipLevel())
            {
                tipMoney1 = 0;
            }

            return tipMoney1;
        }
    }
}

/// <summary>
/// Request payload for a new purchase order; it holds the ordered item by reference.
/// </summary>
public class OrderSubmit
{

    int count;
    int money1;
    ActorItem orderItem;  

    public OrderSubmit()
    { 
        
    }

    public int Count
    {
        get
        {
            return count;
        }
        set
        {
            count = value;
        }
    }

    public int Money1
    {
        get
        {
            return money1;
        }
        set
        {
            money1 = value;
        }
    }

    public ActorItem OrderItem
    {
        get
        {
            return orderItem;
        }
        set
        {
            orderItem = value;
        }
    }
}

/// <summary>
/// Search filters for purchase orders; unlike GoodsSearch, the page index and size default to -1,
/// and there are no intensify or attribute power filters.
/// </summary>
public class OrderSearch
{
    public OrderSearch()
    { 
        
    }

    int pageIndex = -1;
    public int PageIndex { get { return pageIndex; } set { pageIndex = value; } }
    int pageSize = -1;
    public int PageSize { get { return pageSize; } set { pageSize = value; } }
    e_type_ExchangeRank rank1;
    public e_type_ExchangeRank Rank1 { get { return rank1; } set { rank1 = value; } }
    int sortType = -1;
    public int SortType { get { return sortType; } set { sortType = value; } }
    int grade = -1;
    public int Grade { get { return grade; } set { grade = value; } }
    string name = string.Empty;
    public string Name { get { return name; } set { name = value; } }
    int job = -1;
    public int Job { get { return job; } set { job = value; } }
    int fightValueMin = -1;
    public int FightValueMin { get { return fightValueMin; } set { fightValueMin = value; } }
    int fightValueMax = -1;
    public int FightValueMax { get { return fightValueMax; } set { fightValueMax = value; } }
    int allMoneyMin = -1;
    public int AllMoneyMin { get { return allMoneyMin; } set { allMoneyMin = value; } }
    int allMoneyMax = -1;
    public int AllMoneyMax { get { return allMoneyMax; } set { allMoneyMax = value; } }

}


/// <summary>
/// Orders Goods by one ranking chosen at construction; a positive result places g1 after g2.
/// </summary>
public class GoodsComparer : IComparer<Goods>
{
    e_type_ExchangeRank sortType;
    public GoodsComparer(e_type_ExchangeRank sortType)
    {
        this.sortType = sortType;
    }
    #region IComparer<Goods> 成员

    public int Compare(Goods g1, Goods g2)
    {
        switch (sortType)
        { 
             case e_type_ExchangeRank.Rank_fightValue:
                case e_type_ExchangeRank.Rank_fightValue_desc:
                // Weapons and non-weapons are split first. In ascending fight-value order a weapon
                // g1 returns 1, so weapons follow non-weapons, and in descending order they come
                // first. Two non-weapons fall through to 0.
                if (g1.Item.isWeapon() != g2.Item.isWeapon())
                {
                    return g1.Item.isWeapon() == (sortType == e_type_ExchangeRank.Rank_fightValue) ? 1 : -1;
                }
                if (g1.Item.isWeapon())
                {
                    // Both entries are weapons here, so their fight values are compared and the
                    // result is negated for the descending rank.
                    int fightValue = g1.Item.GetFightValue().CompareTo(g2.Item.GetFightValue());
                    return sortType == e_type_ExchangeRank.Rank_fightValue ? fightValue : -fightValue;
                }
                break;   
            // Ascending by count: g1 with 5 against g2 with 3 returns 1, placing g1 later.
            case e_type_ExchangeRank.Rank_count:
                if (g1.GoodsCount != g2.GoodsCount)
                {
                    return g1.GoodsCount > g2.GoodsCount ? 1 : -1;
                }
                break;  
            // Descending by count, the mirror of the branch above.
            case e_type_ExchangeRank.Rank_count_desc:
                if (g1.GoodsCount != g2.GoodsCount)
                {
                    return g1.GoodsCount < g2.GoodsCount ? 1 : -1;
                }
                break;  
            // Ascending by unit price; the descending case below mirrors it.
            case e_type_ExchangeRank.Rank_price:
                if (g1.Money1 != g2.Money1)
                {
                    return g1.Money1 > g2.Money1 ? 1 : -1;
                }
                break; 
            case e_type_ExchangeRank.Rank_price_desc:
                if (g1.Money1 != g2.Money1)
                {
                    return g1.Money1 < g2.Money1 ? 1 : -1;
                }
                break; 
            // Compares total value, count times unit price in int arithmetic: 3 * 50 = 150 against
            // 2 * 80 = 160 returns -1, so g1 comes first.
            case e_type_ExchangeRank.Rank_total:
                if (g1.GoodsCount * g1.Money1 != g2.GoodsCount * g2.Money1)
                {
                    return g1.GoodsCount * g1.Money1 > g2.GoodsCount * g2.Money1 ? 1 : -1;
                }
                break; 
            case e_type_ExchangeRank.Rank_total_desc:
                if (g1.GoodsCount * g1.Money1 != g2.GoodsCount * g2.Money1)
                {
                    return g1.GoodsCount * g1.Money1 < g2.GoodsCount * g2.Money1 ? 1 : -1;
                }
                break;
        }
        // Reached on ties, in the non-weapon fight-value case and for any rank value without a
        // case, so such entries compare equal.
        return 0;
    }

    #endregion
}

/// <summary>
/// Mirrors GoodsComparer for purchase orders, using Count where GoodsComparer uses GoodsCount; the
/// rank is fixed at construction.
/// </summary>
public class OrdersComparer : IComparer<Order>
{
     e_type_ExchangeRank sortType;
    public OrdersComparer(e_type_ExchangeRank sortType)
    {
        this.sortType = sortType;
    }
    #region IComparer<Order> 成员

    public int Compare(Order o1, Order o2)
    {
        switch (sortType)
        {
                case e_type_ExchangeRank.Rank_fightValue:
                case e_type_ExchangeRank.Rank_fightValue_desc:
                // Same weapon split as in GoodsComparer: in ascending order weapons go after
                // non-weapons, in descending order before them.
                if (o1.Item.isWeapon() != o2.Item.isWeapon())
                {
                    return o1.Item.isWeapon() == (sortType == e_type_ExchangeRank.Rank_fightValue) ? 1 : -1;
                }
                if (o1.Item.isWeapon())
                {
                    int fightValue = o1.Item.GetFightValue().CompareTo(o2.Item.GetFightValue());
                    return sortType == e_type_ExchangeRank.Rank_fightValue ? fightValue : -fightValue;
                }
                break;        
            case e_type_ExchangeRank.Rank_count:
                if (o1.Count != o2.Count)
                {
                    return o1.Count > o2.Count ? 1 : -1;
                }
                break;
            case e_type_ExchangeRank.Rank_count_desc:
                if (o1.Count != o2.Count)
                {
                    return o1.Count < o2.Count ? 1 : -1;
                }
                break;
            case e_type_ExchangeRank.Rank_price:
                if (o1.Money1 != o2.Money1)
                {
                    return o1.Money1 > o2.Money1 ? 1 : -1;
                }
                break;
            case e_type_ExchangeRank.Rank_price_desc:
                if (o1.Money1 != o2.Money1)
                {
                    return o1.Money1 < o2.Money1 ? 1 : -1;
                }
                break;
            case e_type_ExchangeRank.Rank_total:
                // Total value is count times unit price: 4 * 25 = 100 against 1 * 120 = 120
                // returns -1 here, so o1 comes first.
                if (o1.Count * o1.Money1 != o2.Count * o2.Money1)
                {
                    return o1.Count * o1.Money1 > o2.Count * o2.Money1 ? 1 : -1;
                }
                break;
            case e_type_ExchangeRank.Rank_total_desc:
                if (o1.Count * o1.Money1 != o2.Count * o2.Money1)
                {
                    return o1.Count * o1.Money1 < o2.Count * o2.Money1 ? 1 : -1;
                }
                break;
        }
        // Ties, pairs of non-weapons under fight-value ranks and rank values without a case all
        // give 0.
        return 0;
    }

    #endregion
}
