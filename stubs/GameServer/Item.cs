// Stand-in for the game's servers: the guild's items, equipment and the item shop.
using System;
using System.Collections.Generic;
using System.Linq;
using Proto_JavaNet;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>
        /// Handles the guild's item requests: the paged bag list, equipping by sort, selling for
        /// price times count, strengthening through Intensify, gem inlay and replacement,
        /// resolving, identifying, composing from composite_need, a text command that adds items,
        /// and the shop. Per-item requests go through OnItem, which looks the item up first. Shop
        /// stock lives in two places: mShopSold counts each row's sales across the whole server,
        /// and mShopBought counts each account's purchases, keyed by account Id. ShopStock works
        /// out the stock left as the row's total minus what has been sold. A purchase updates both
        /// counts, replies to the buyer and sends the new total to every other account.
        /// </summary>
        readonly Dictionary<int, int> mShopSold = new Dictionary<int, int>();                     // shop row -> sold
        readonly Dictionary<long, Dictionary<int, int>> mShopBought = new Dictionary<long, Dictionary<int, int>>();   // guild -> row -> bought

        int SortOf(Item iItem)
        {
            Row table = mTables.Find("item", "id", iItem.modelId);
            return table == null ? (int)e_type_item_sort.NULL : table.Int("sort_type");
        }

        static bool IsEquipment(int iSort)
        {
            return iSort >= (int)e_type_item_sort.sort_weapon && iSort <= (int)e_type_item_sort.sort_ornament;
        }

        void RegisterItem()
        {
            On<C2SItemList>(CmdCode.ITEM_STROE_LIST, (a, m) =>
            {
                S2CItemList reply = new S2CItemList();
                reply.items.AddRange(Page(a.Items.Where(i => i.heroMiniId <= 0).ToList(), m.pageIndex, m.pageSize));
                a.Send(CmdCode.ITEM_STROE_LIST, reply);
            });
            OnItem<C2SItemIdentify>(CmdCode.ITEM_S2C_UPDATE, m => m.itemId, (a, item, m) =>
            {
                ItemsUpdated(a, new List<Item> { item });
            });
            OnItem<C2SItemEquip>(CmdCode.ITEM_EQUIP, m => m.itemId, (a, item, m) =>
            {
                if (a.Hero(m.heroMiniId) == null)
                {
                    a.Fail(CmdCode.ITEM_EQUIP, "找不到该英雄");
                    return;
                }
                int sort = SortOf(item);
                List<Item> changed = a.Items.Where(i => i.heroMiniId == m.heroMiniId && SortOf(i) == sort).ToList();
                changed.ForEach(i => i.heroMiniId = 0);
                item.heroMiniId = m.heroMiniId;
                changed.Add(item);
                ItemsUpdated(a, changed);
                a.Ok(CmdCode.ITEM_EQUIP);
            });
            On<C2SItemEquipAuto>(CmdCode.ITEM_EQUIP_AUTO, (a, m) =>
            {
                if (a.Hero(m.heroMiniId) == null)
                {
                    a.Fail(CmdCode.ITEM_EQUIP_AUTO, "找不到该英雄");
                    return;
                }
                List<Item> changed = new List<Item>();
                foreach (Item item in a.Items.Where(i => i.heroMiniId <= 0).ToList())
                {
                    int sort = SortOf(item);
                    if (IsEquipment(sort) && !a.Items.Any(i => i.heroMiniId == m.heroMiniId && SortOf(i) == sort))
                    {
                        item.heroMiniId = m.heroMiniId;
                        changed.Add(item);
                    }
                }
                ItemsUpdated(a, changed);
                a.Ok(CmdCode.ITEM_EQUIP_AUTO);
            });
            OnItem<C2SItemUnload>(CmdCode.ITEM_UNLOAD, m => m.itemId, (a, item, m) =>
            {
                item.heroMiniId = 0;
                ItemsUpdated(a, new List<Item> { item });
                a.Ok(CmdCode.ITEM_UNLOAD);
            });
            On<C2SItemSell>(CmdCode.ITEM_SELL, (a, m) =>
            {
                foreach (Item item in m.deleteIds.Select(a.Item).Where(i => i != null).ToList())
                {
                    Row table = mTables.Find("item", "id", item.modelId);
                    AddMoney(a, 3, (table == null ? 0 : table.Int("price")) * item.count);
                    TakeItem(a, item, item.count);
                }
                GuildChanged(a);
                a.Ok(CmdCode.ITEM_SELL);
            });
            // Each item a level (to the last it can reach when isToMaxLevel) for item_upgrade's money3.
            On<C2SItemStrengthen>(CmdCode.ITEM_STRENGTHEN, (a, m) =>
            {
                List<Item> items = new List<Item>();
                string error = "找不到该物品";
                foreach (Item item in m.itemIds.Select(a.Item).Where(i => i != null))
                {
                    int count = item.intensCount;
                    while ((error = Intensify(a, item)) == null && m.isToMaxLevel)
                    {
                    }
                    if (item.intensCount > count)
                        items.Add(item);
                }
                if (a.Refused(CmdCode.ITEM_STRENGTHEN, items.Count == 0 ? error : null))
                    return;
                ItemsUpdated(a, items);
                GuildChanged(a);
                S2CItemStrengthen reply = new S2CItemStrengthen { isToMaxLevel = m.isToMaxLevel };
                reply.itemId.AddRange(items.Select(i => i.id));
                a.Send(CmdCode.ITEM_STRENGTHEN, reply);
            });
            // A gem into one of the item's slots (item.txt's attachcount).
            OnItem<C2SItemInlay>(CmdCode.ITEM_INLAY, m => m.itemId, (a, item, m) =>
            {
                Item gem = a.Item(m.gemId);
                Row table = mTables.Find("item", "id", item.modelId);
                if (a.Refused(CmdCode.ITEM_INLAY, gem == null ? "找不到该物品" : table == null || item.inlayCount >= table.Int("attachcount") ? "镶嵌孔已满" : null))
                    return;
                Inlay(item, gem.modelId, item.inlayCount + 1);
                ItemsUpdated(a, new List<Item> { item });
                TakeItem(a, gem, 1);
                a.Send(CmdCode.ITEM_INLAY, new S2CItemInlay { itemId = item.id, isSuccess = true });
            });
            // The screen's replace, by a gem of another power: the item's gems go back to the bag, one of the model asked for goes in.
            OnItem<C2SItemRepickGem>(CmdCode.ITEM_INLAY_REPICK_GEM, m => m.itemId, (a, item, m) =>
            {
                Item gem = a.Items.FirstOrDefault(i => i.modelId == m.gemModelId && i.heroMiniId <= 0);
                Row inlaid = mTables.Rows("item").Find(r => r.Int("type") == (int)e_type_item.ITEM_gem && r.Int("power1") == item.attrPower);
                if (a.Refused(CmdCode.ITEM_INLAY_REPICK_GEM, item.inlayCount <= 0 || inlaid == null ? "没有镶嵌宝石" : gem == null ? "找不到该物品" : null))
                    return;
                AddItems(a, inlaid.Int("id"), item.inlayCount);
                TakeItem(a, gem, 1);
                Inlay(item, gem.modelId, 1);
                ItemsUpdated(a, new List<Item> { item });
                a.Ok(CmdCode.ITEM_INLAY_REPICK_GEM);
            });
            // Only what item.txt marks as decomposable (its decom_type, as BaseItem.isCanDecom reads it); one that is not refuses all.
            On<C2SItemResolve>(CmdCode.ITEM_RESOLVE, (a, m) =>
            {
                List<Item> items = m.itemIds.Select(a.Item).Where(i => i != null).ToList();
                string error = items.Any(i => !(mTables.Find("item", "id", i.modelId) is Row table && table.Int("decom_type") != 0)) ? "不可分解" : null;
                if (a.Refused(CmdCode.ITEM_RESOLVE, error))
                    return;
                foreach (Item item in items)
                    TakeItem(a, item, item.count);
                a.Ok(CmdCode.ITEM_RESOLVE);
            });
            OnItem<C2SItemIdentify>(CmdCode.ITEM_IDENTIFY, m => m.itemId, (a, item, m) =>
            {
                List<Row> powers = mTables.Rows("power");
                item.attrPower = powers.Count == 0 ? 0 : powers[mRandom.Next(powers.Count)].Int("id");
                item.attrPowerValue = mRandom.Next(1, 101);
                ItemsUpdated(a, new List<Item> { item });
                a.Ok(CmdCode.ITEM_IDENTIFY);
            });
            OnItem<C2SItemUse>(CmdCode.ITEM_USE, m => m.itemId, (a, item, m) =>
            {
                TakeItem(a, item, 1);
                a.Ok(CmdCode.ITEM_USE);
            });
            On<C2SCleanItemNewTag>(CmdCode.ITEM_CLEAN_NEW_TAG, (a, m) =>
            {
                List<Item> items = m.itemIds.Select(a.Item).Where(i => i != null).ToList();
                items.ForEach(i => i.status &= ~ActorItem.ITEM_STATUS_NEW);
                ItemsUpdated(a, items);
                a.Ok(CmdCode.ITEM_CLEAN_NEW_TAG);
            });
            // As ServerItemManager.ProcessItemCompose: composite_need's materials (the chosen equipment, else by model) and moneys.
            On<C2SItemCompositen>(CmdCode.ITEM_COMPOSITEN, (a, m) =>
            {
                List<Row> needs = mTables.Rows("composite_need").Where(r => r.Int("itemid") == m.defineItemId && r.Int("type") == m.defineType).ToList();
                List<Row> materials = needs.Where(r => r.Int("com_type") == (int)e_type_compositen_needType.compositen_need_item).ToList();
                int[] money = new int[(int)e_type_compositen_needType.compositen_need_backup];
                needs.Except(materials).ToList().ForEach(r => money[r.Int("com_type")] += r.Int("count"));
                string error = !mTables.Rows("composite_shop").Any(r => r.Int("shopid") == m.shopId && r.Int("itemid") == m.defineItemId && r.Int("type") == m.defineType)
                    ? "系统错误" : materials.Any(r => Count(a, r.Int("material")) < r.Int("count")) ? "合成素材不足"
                    : a.Guild.elite < money[4] || !PayGold(a, money[1], money[2], money[3]) ? "金钱不足" : null;
                if (a.Refused(CmdCode.ITEM_COMPOSITEN, error))
                    return;
                a.Guild.elite -= money[4];
                foreach (Row material in materials)
                {
                    Item chosen = m.equipIds.Select(a.Item).FirstOrDefault(i => i != null && i.modelId == material.Int("material"));
                    if (chosen != null)
                        TakeItem(a, chosen, chosen.count);
                    else
                        TakeItems(a, material.Int("material"), material.Int("count"));
                }
                AddItems(a, m.defineItemId, 1);
                GuildChanged(a);
                a.Ok(CmdCode.ITEM_COMPOSITEN);
            });
            On<C2STestCode>(CmdCode.TEST_CODE, (a, m) =>
            {
                string[] words = m.code.Split(' ');
                int id, count;
                if (words.Length == 3 && words[0] == "additem" && int.TryParse(words[1], out id) && int.TryParse(words[2], out count))
                    AddItems(a, id, count);
            });
            On<C2SShopList>(CmdCode.ITEM_SHOP_LIST, (a, m) =>
            {
                S2CShopList reply = new S2CShopList { shopId = 1, goodwill = 0, refurbishIimeSec = 0 };
                foreach (Row row in mTables.Rows("shop"))
                    reply.items.Add(ShopStock(a, row));
                a.Send(CmdCode.ITEM_SHOP_LIST, reply);
            });
            On<C2SShopBuy>(CmdCode.ITEM_SHOP_BUY, (a, m) =>
            {
                Row row = mTables.Find("shop", "id", m.itemId);
                Proto_JavaNet.ShopItem stock = row == null ? null : ShopStock(a, row);
                if (row == null || m.num <= 0 || row.Int("total") > 0 && stock.totalNow < m.num
                    || row.Int("personal") > 0 && stock.personalNow + m.num > row.Int("personal"))
                {
                    a.Fail(CmdCode.ITEM_SHOP_BUY, "商品不足");
                    return;
                }
                int cost = row.Int("money_value") * m.num;
                if (!(row.Int("money_type") == 1 ? PayGold(a, cost) : Pay(a, row.Int("money_type"), cost)))
                {
                    a.Fail(CmdCode.ITEM_SHOP_BUY, "金钱不足");
                    return;
                }
                int sold;
                mShopSold.TryGetValue(row.Int("id"), out sold);
                mShopSold[row.Int("id")] = sold + m.num;
                Bought(a)[row.Int("id")] = stock.personalNow + m.num;
                AddItems(a, row.Int("itemid"), m.num);
                GuildChanged(a);
                stock = ShopStock(a, row);
                a.Send(CmdCode.ITEM_SHOP_BUY, new S2CShopBuy { shopId = 1, itemId = row.Int("id"), totalNow = stock.totalNow, personalNow = stock.personalNow, goodwill = 0 });
                S2CShopItemRefresh refresh = new S2CShopItemRefresh { shopId = 1, itemId = row.Int("id"), totalNow = stock.totalNow };
                foreach (Account other in mAccounts.Values.Where(o => o != a))
                    other.Send(CmdCode.ITEM_SHOP_REFRESH, refresh);
            });
        }

        /// <summary>
        /// One intensify level of an equipment, up to its maxstar (the guild's level when it has none) and item_upgrade's
        /// rows, for their money3 (ActorItem.isCanIntensify, GetIntensifyPrice); the error, or null when done.
        /// </summary>
        string Intensify(Account iAccount, Item iItem)
        {
            Row table = mTables.Find("item", "id", iItem.modelId);
            int max = table == null ? 0 : table.Int("maxstar") > 0 ? table.Int("maxstar") : iAccount.Guild.level;
            Row cost = table == null || table.Int("type") > (int)e_type_item.WEAPON_backup5 ? null : mTables.Rows("item_upgrade").Find(r =>
                r.Int("level") == iItem.intensCount + 1 && r.Int("grade") == table.Int("grade") && r.Int("sort_type") == table.Int("sort_type"));
            if (cost == null || iItem.intensCount >= max)
                return "已强化到最高等级";
            if (!Pay(iAccount, 3, cost.Int("money3")))
                return "金钱不足";
            iItem.intensCount++;
            return null;
        }

        /// <summary>
        /// The item holding iCount gems of a model: its inlay power is the gem's power1, the value once a gem.
        /// </summary>
        void Inlay(Item iItem, int iGemModelId, int iCount)
        {
            Row gem = mTables.Find("item", "id", iGemModelId);
            iItem.inlayCount = iCount;
            iItem.attrPower = gem == null ? 0 : gem.Int("power1");
            iItem.attrPowerValue = gem == null ? 0 : gem.Int("powerValue1") * iCount;
        }

        Dictionary<int, int> Bought(Account iAccount)
        {
            Dictionary<int, int> bought;
            if (!mShopBought.TryGetValue(iAccount.Id, out bought))
                mShopBought[iAccount.Id] = bought = new Dictionary<int, int>();
            return bought;
        }

        /// <summary>
        /// A shop row with its stock left and what this player bought of it.
        /// </summary>
        Proto_JavaNet.ShopItem ShopStock(Account iAccount, Row iRow)
        {
            int sold, bought;
            mShopSold.TryGetValue(iRow.Int("id"), out sold);
            Bought(iAccount).TryGetValue(iRow.Int("id"), out bought);
            return new Proto_JavaNet.ShopItem { itemId = iRow.Int("id"), totalNow = iRow.Int("total") - sold, personalNow = bought };
        }

        /// <summary>
        /// A handler for a request about one of the player's items; an unknown item is an error.
        /// </summary>
        void OnItem<T>(CmdCode iCmd, Func<T, long> iItemId, Action<Account, Item, T> iHandler)
        {
            On<T>(iCmd, (a, m) =>
            {
                Item item = a.Item(iItemId(m));
                if (item == null)
                {
                    a.Fail(iCmd, "找不到该物品");
                    return;
                }
                iHandler(a, item, m);
            });
        }
    }
}
