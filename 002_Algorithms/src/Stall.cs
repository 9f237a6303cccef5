/// <summary>
/// 摆摊
/// </summary>
public class Stall
{
    //可以摆摊的最低vip等级
    public static int EnableStartStallVipLevel()
    {
        return SettingManager.EXCHANGE_VIP_STALL;
    }

    //摆摊商品单价上限
    public static int UnitPriceLimit()
    {
        // Both limits are read from SettingManager on every call.
        return SettingManager.EXCHANGE_PRICE_MAX;
    }

    /// <summary>
    /// Builds goods locally. GoodsId stays 0, since only updateData sets it.
    /// </summary>
    public static StallGoods CreateStallItem(ActorItem goodsItem, int count, int money1)
    {
        StallGoods goods = new StallGoods();
        goods.GoodsItem = goodsItem;
        goods.Count = count;
        goods.Money1 = money1;
        return goods;
    }
}
