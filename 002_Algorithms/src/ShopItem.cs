/*
 * Combines a server shop entry with its shop table row. updateData registers the instance in a
 * static map keyed by shop id, and GetItemByID reads that map. An id with no table row yields item
 * id 0 and price 0.
 */
using System.Collections.Generic;

/// <summary>
/// 商店里的商品（shop表一行 + 服务器下发的库存）
/// </summary>
public class ShopItem : BaseItem
{
    static Dictionary<int, ShopItem> shopItemList = new Dictionary<int, ShopItem>();//最近一次商店列表

    int shopItemID;//shop表id
    int totalNow;//当前库存
    int personalNow;//个人已购买数量
    CSVShop tableShop;//shop表一行

    public static ShopItem GetItemByID(int shopItemID)
    {
        ShopItem item = null;
        // Returns null for any id never passed through updateData.
        shopItemList.TryGetValue(shopItemID, out item);
        return item;
    }

    /// <summary>
    /// 卖这个物品的shop表id，没有则为0
    /// </summary>
    public static int GetShopItemIDByItemID(int itemID)
    {
        // Scans the whole shop table. If several rows sell the item, the first one the enumeration
        // meets wins.
        foreach (CSVShop row in CSVShop.CSVDataBase_Shops.Values)
        {
            if (row.itemid == itemID)
                return row.id;
        }
        return 0;
    }

    public void updateData(Proto_JavaNet.ShopItem data)
    {
        shopItemID = data.itemId;
        totalNow = data.totalNow;
        personalNow = data.personalNow;
        tableShop = CSVShop.GetShop(shopItemID);
        ItemID = tableShop == null ? 0 : tableShop.itemid;
        // A later update with the same id replaces the earlier instance in the map.
        shopItemList[shopItemID] = this;
    }

    public int ShopItemID
    {
        get { return shopItemID; }
    }

    /// <summary>
    /// 单价（shop表的money_value）
    /// </summary>
    public int Price
    {
        get { return tableShop == null ? 0 : tableShop.money_value; }
    }

    public int TotalNow
    {
        get { return totalNow; }
        set { totalNow = value; }
    }

    public int PersonalNow
    {
        get { return personalNow; }
        set { personalNow = value; }
    }
}
