// Stand-in for the game's servers: the market (goods on sale, purchase orders) and players' stalls.
using System;
using System.Collections.Generic;
using System.Linq;
using Proto_JavaNet;

namespace GameServer
{
    using Goods = Proto_JavaNet.Goods;
    using StallGoods = Proto_JavaNet.StallGoods;
    using GoodsSubmit = Proto_JavaNet.GoodsSubmit;
    using OrderSubmit = Proto_JavaNet.OrderSubmit;

    public partial class Server
    {
        const int SELL_SECONDS = 24 * 3600;

        readonly List<Offer<Goods>> mGoods = new List<Offer<Goods>>();
        readonly List<Offer<PurchaseOrder>> mOrders = new List<Offer<PurchaseOrder>>();

        void RegisterMarket()
        {
            On<C2SSellSubmit>(CmdCode.ITEM_EXCHANGE_SUBMIT_SELLGOODS, (a, m) =>
            {
                if (m.goods.Any(g => !CanGive(a, a.Item(g.itemId), g.goodsCount)))
                {
                    a.Fail(CmdCode.ITEM_EXCHANGE_SUBMIT_SELLGOODS, "物品不足");
                    return;
                }
                S2CSellSubmit reply = new S2CSellSubmit();
                foreach (GoodsSubmit submit in m.goods)
                {
                    Goods goods = new Goods { goodsId = mNextId++, goodsCount = submit.goodsCount, money1 = submit.money1, tipMoney1 = 0, times = SELL_SECONDS,
                        ownerName = a.Name, goodsItem = Split(a, a.Item(submit.itemId), submit.goodsCount) };
                    mGoods.Add(new Offer<Goods> { Owner = a, Id = goods.goodsId, Data = goods });
                    reply.goodsList.Add(goods);
                }
                a.Send(CmdCode.ITEM_EXCHANGE_SUBMIT_SELLGOODS, reply);
            });
            On<C2SSellMyList>(CmdCode.ITEM_EXCHANGE_MY_SELLGOODS, (a, m) =>
            {
                S2CSellMyList reply = new S2CSellMyList();
                reply.goodsList.AddRange(mGoods.Where(o => o.Owner == a).Select(o => o.Data));
                a.Send(CmdCode.ITEM_EXCHANGE_MY_SELLGOODS, reply);
            });
            OnOffer<C2SSellCancel, Goods>(CmdCode.ITEM_EXCHANGE_RETRIEVE_SELLGOODS, mGoods, m => m.goodsId, (a, offer, m) =>
            {
                if (offer.Owner != a)
                {
                    a.Fail(CmdCode.ITEM_EXCHANGE_RETRIEVE_SELLGOODS, "不是你的商品");
                    return;
                }
                mGoods.Remove(offer);
                Receive(a, offer.Data.goodsItem);
                a.Ok(CmdCode.ITEM_EXCHANGE_RETRIEVE_SELLGOODS);
            });
            On<C2SFindGoods>(CmdCode.ITEM_EXCHANGE_FIND_SELLGOODS, (a, m) =>
            {
                List<Goods> found = mGoods.Select(o => o.Data).Where(g => Matches(g.goodsItem.modelId, g.money1 * g.goodsCount, m.name, m.allMoneyMin, m.allMoneyMax)).ToList();
                S2CFindGoods reply = new S2CFindGoods { allCount = found.Count };
                reply.goodsList.AddRange(Page(found, m.pageIndex, m.pageSize));
                a.Send(CmdCode.ITEM_EXCHANGE_FIND_SELLGOODS, reply);
            });
            OnOffer<C2SFindGoodsById, Goods>(CmdCode.ITEM_EXCHANGE_FIND_SELLGOODS_BY_ID, mGoods, m => m.goodsId, (a, offer, m) =>
            {
                a.Send(CmdCode.ITEM_EXCHANGE_FIND_SELLGOODS_BY_ID, new S2CFindGoodsById { goods = offer.Data });
            });
            OnOffer<C2SBuyGoods, Goods>(CmdCode.ITEM_EXCHANGE_BUY_SELLGOODS, mGoods, m => m.goodsId, (a, offer, m) =>
            {
                if (offer.Owner == a || !Pay(a, 1, offer.Data.money1 * offer.Data.goodsCount))
                {
                    a.Fail(CmdCode.ITEM_EXCHANGE_BUY_SELLGOODS, offer.Owner == a ? "不能购买自己的商品" : "金钱不足");
                    return;
                }
                mGoods.Remove(offer);
                Receive(a, offer.Data.goodsItem);
                AddMoney(offer.Owner, 1, offer.Data.money1 * offer.Data.goodsCount);
                GuildChanged(offer.Owner);
                GuildChanged(a);
                a.Ok(CmdCode.ITEM_EXCHANGE_BUY_SELLGOODS);
            });
            On<C2SGetPurchasePrice>(CmdCode.ITEM_EXCHANGE_GET_PURCHASEGOODS_PRICE, (a, m) =>
            {
                List<Goods> goods = mGoods.Select(o => o.Data).Where(g => g.goodsItem.modelId == m.itemModelId).ToList();
                Row table = mTables.Find("item", "id", m.itemModelId);
                a.Send(CmdCode.ITEM_EXCHANGE_GET_PURCHASEGOODS_PRICE, new S2CGetPurchasePrice
                    { price = goods.Count > 0 ? goods.Min(g => g.money1) : table == null ? 0 : table.Int("price") });
            });
            On<C2SOrderSubmit>(CmdCode.ITEM_EXCHANGE_SUBMIT_PURCHASEGOODS, (a, m) =>
            {
                if (m.orders.Any(o => o.count <= 0 || o.money1 < 0) || !Pay(a, 1, m.orders.Sum(o => o.count * o.money1)))
                {
                    a.Fail(CmdCode.ITEM_EXCHANGE_SUBMIT_PURCHASEGOODS, "金钱不足");
                    return;
                }
                S2COrderSubmit reply = new S2COrderSubmit();
                foreach (OrderSubmit submit in m.orders)
                {
                    PurchaseOrder order = new PurchaseOrder { orderId = mNextId++, itemModelId = submit.itemModelId, count = submit.count, money1 = submit.money1,
                        ownerName = a.Name, times = SELL_SECONDS };
                    mOrders.Add(new Offer<PurchaseOrder> { Owner = a, Id = order.orderId, Data = order });
                    reply.orders.Add(order);
                }
                GuildChanged(a);
                a.Send(CmdCode.ITEM_EXCHANGE_SUBMIT_PURCHASEGOODS, reply);
            });
            On<C2SOrderMyList>(CmdCode.ITEM_EXCHANGE_MY_PURCHASEGOODS, (a, m) =>
            {
                S2COrderMyList reply = new S2COrderMyList();
                reply.orders.AddRange(mOrders.Where(o => o.Owner == a).Select(o => o.Data));
                a.Send(CmdCode.ITEM_EXCHANGE_MY_PURCHASEGOODS, reply);
            });
            OnOffer<C2SOrderCancel, PurchaseOrder>(CmdCode.ITEM_EXCHANGE_CANCEL_PURCHASEGOODS, mOrders, m => m.orderId, (a, offer, m) =>
            {
                if (offer.Owner != a)
                {
                    a.Fail(CmdCode.ITEM_EXCHANGE_CANCEL_PURCHASEGOODS, "不是你的订单");
                    return;
                }
                mOrders.Remove(offer);
                AddMoney(a, 1, offer.Data.count * offer.Data.money1);
                GuildChanged(a);
                a.Ok(CmdCode.ITEM_EXCHANGE_CANCEL_PURCHASEGOODS);
            });
            On<C2SFindOrder>(CmdCode.ITEM_EXCHANGE_FIND_PURCHASEGOODS, (a, m) =>
            {
                List<PurchaseOrder> found = mOrders.Select(o => o.Data).Where(o => Matches(o.itemModelId, o.money1 * o.count, m.name, m.allMoneyMin, m.allMoneyMax)).ToList();
                S2CFindOrder reply = new S2CFindOrder { allCount = found.Count };
                reply.orders.AddRange(Page(found, m.pageIndex, m.pageSize));
                a.Send(CmdCode.ITEM_EXCHANGE_FIND_PURCHASEGOODS, reply);
            });
            OnOffer<C2SFindOrderById, PurchaseOrder>(CmdCode.ITEM_EXCHANGE_FIND_PURCHASEGOODS_BY_ID, mOrders, m => m.orderId, (a, offer, m) =>
            {
                a.Send(CmdCode.ITEM_EXCHANGE_FIND_PURCHASEGOODS_BY_ID, new S2CFindOrderById { order = offer.Data });
            });
            OnOffer<C2SProvide, PurchaseOrder>(CmdCode.ITEM_EXCHANGE_PROVIDE_PURCHASEGOODS, mOrders, m => m.orderId, (a, offer, m) =>
            {
                Item item = a.Item(m.itemId);
                if (offer.Owner == a || item == null || item.modelId != offer.Data.itemModelId || !CanGive(a, item, 1))
                {
                    a.Fail(CmdCode.ITEM_EXCHANGE_PROVIDE_PURCHASEGOODS, "物品不符");
                    return;
                }
                int count = Math.Min(item.count, offer.Data.count);
                Receive(offer.Owner, Split(a, item, count));
                AddMoney(a, 1, count * offer.Data.money1);
                offer.Data.count -= count;
                if (offer.Data.count == 0)
                    mOrders.Remove(offer);
                GuildChanged(a);
                a.Ok(CmdCode.ITEM_EXCHANGE_PROVIDE_PURCHASEGOODS);
            });
            On<C2SStallStart>(CmdCode.ITEM_STALL_START, (a, m) =>
            {
                if (a.Stall != null || m.goods.Any(g => !CanGive(a, a.Item(g.itemId), g.count)))
                {
                    a.Fail(CmdCode.ITEM_STALL_START, a.Stall != null ? "已经在摆摊" : "物品不足");
                    return;
                }
                a.Stall = new Stall { Name = m.name, Type = m.type };
                foreach (StallSubmit submit in m.goods)
                    a.Stall.Goods.Add(new StallGoods { goodsId = mNextId++, goodsCount = submit.count, money1 = submit.money1,
                        goodsItem = Split(a, a.Item(submit.itemId), submit.count) });
                StateChanged(a);
                a.Ok(CmdCode.ITEM_STALL_START);
            });
            On<C2SStallGoodsList>(CmdCode.ITEM_STALL_GOODS_LIST, (a, m) =>
            {
                Account owner = ByGuild(m.playerId);
                S2CStallGoodsList reply = new S2CStallGoodsList();
                if (owner != null && owner.Stall != null)
                    reply.goodsList.AddRange(owner.Stall.Goods);
                a.Send(CmdCode.ITEM_STALL_GOODS_LIST, reply);
            });
            On<C2SStallBuy>(CmdCode.ITEM_STALL_BUY_GOODS, (a, m) =>
            {
                Account owner = ByGuild(m.playerId);
                StallGoods goods = owner == null || owner.Stall == null ? null : owner.Stall.Goods.Find(g => g.goodsId == m.goodsId);
                if (goods == null || owner == a || !Pay(a, 1, goods.money1 * goods.goodsCount))
                {
                    a.Fail(CmdCode.ITEM_STALL_BUY_GOODS, goods == null ? "商品已售出" : owner == a ? "不能购买自己的商品" : "金钱不足");
                    return;
                }
                Stall stall = owner.Stall;
                stall.Goods.Remove(goods);
                stall.SoldCount += goods.goodsCount;
                stall.SoldMoney += goods.money1 * goods.goodsCount;
                StallSellLog log = new StallSellLog { count = goods.goodsCount, itemId = goods.goodsItem.id, itemModelId = goods.goodsItem.modelId, money1 = goods.money1, playerName = a.Name };
                Receive(a, goods.goodsItem);    // gives the item a new id: the log keeps the one the seller knows
                AddMoney(owner, 1, goods.money1 * goods.goodsCount);
                owner.StallLog.Add(log);
                owner.Send(CmdCode.ITEM_STALL_BUY_NOTICE, new S2CStallNotice { log = log, isOver = stall.Goods.Count == 0, allSellCount = stall.SoldCount,
                    allMoney1 = stall.SoldMoney });
                GuildChanged(owner);
                GuildChanged(a);
                a.Ok(CmdCode.ITEM_STALL_BUY_GOODS);
            });
            On<C2SStallGetLog>(CmdCode.ITEM_STALL_MY_SELL_LOG, (a, m) =>
            {
                S2CStallGetLog reply = new S2CStallGetLog();
                reply.logs.AddRange(a.StallLog);
                a.Send(CmdCode.ITEM_STALL_MY_SELL_LOG, reply);
            });
            On<C2SStallEnd>(CmdCode.ITEM_STALL_END, (a, m) =>
            {
                S2CStallEnd reply = new S2CStallEnd();
                if (a.Stall != null)
                {
                    a.Stall.Goods.ForEach(g => Receive(a, g.goodsItem));
                    reply.allSellCount = a.Stall.SoldCount;
                    reply.allMoney1 = a.Stall.SoldMoney;
                    a.Stall = null;
                    StateChanged(a);
                }
                a.Send(CmdCode.ITEM_STALL_END, reply);
            });
        }

        /// <summary>
        /// A request about a market sale or order by id; an unknown one is an error.
        /// </summary>
        void OnOffer<T, TData>(CmdCode iCmd, List<Offer<TData>> iOffers, Func<T, long> iId, Action<Account, Offer<TData>, T> iHandler)
        {
            On<T>(iCmd, (a, m) =>
            {
                Offer<TData> offer = iOffers.Find(o => o.Id == iId(m));
                if (offer == null)
                {
                    a.Fail(iCmd, "已经没有了");
                    return;
                }
                iHandler(a, offer, m);
            });
        }

        static bool CanGive(Account iAccount, Item iItem, int iCount)
        {
            return iItem != null && iItem.heroMiniId <= 0 && iCount > 0 && iCount <= iItem.count;
        }

        /// <summary>
        /// Takes a number off an item the player gives away: the given piece as an item of its own.
        /// </summary>
        Item Split(Account iAccount, Item iItem, int iCount)
        {
            Item piece = (Item)CNetFrame.Deserialize(CNetFrame.Serialize(iItem), typeof(Item));
            piece.count = iCount;
            TakeItem(iAccount, iItem, iCount);
            return piece;
        }

        /// <summary>
        /// An item that comes to the player from another (market, stall): a new item of its guild.
        /// </summary>
        void Receive(Account iAccount, Item iItem)
        {
            iItem.id = mNextId++;
            iItem.heroMiniId = 0;
            iItem.status = ActorItem.ITEM_STATUS_NEW;
            iAccount.Items.Add(iItem);
            ItemsAdded(iAccount, new List<Item> { iItem });
        }

        /// <summary>
        /// A search: the item's name holds the text (when given) and the money is within the bounds (when given).
        /// </summary>
        bool Matches(int iModelId, int iMoney, string iName, int iMoneyMin, int iMoneyMax)
        {
            Row table = mTables.Find("item", "id", iModelId);
            return (string.IsNullOrEmpty(iName) || table != null && table.Text("strname").Contains(iName))
                && (iMoneyMin <= 0 || iMoney >= iMoneyMin) && (iMoneyMax <= 0 || iMoney <= iMoneyMax);
        }

        static IEnumerable<T> Page<T>(List<T> iList, int iPageIndex, int iPageSize)
        {
            int size = Math.Max(1, iPageSize);
            return iList.Skip((Math.Max(1, iPageIndex) - 1) * size).Take(size);
        }
    }
}
