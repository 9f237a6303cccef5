/// <summary>
/// 摊位上的商品
/// </summary>
public class StallGoods
{
    long goodsId;
    int count;
    int money1;//单价
    ActorItem goodsItem;

    public void updateData(Proto_JavaNet.StallGoods data)
    {
        goodsId = data.goodsId;
        count = data.goodsCount;
        money1 = data.money1;
        // With no item from the server, the count and price still update, but the previously held
        // goodsItem is kept.
        if (data.goodsItem == null)
        {
            return;
        }
        // A fresh ActorItem is created on each update, so anyone holding the old item object does
        // not see the new attributes.
        goodsItem = ActorItem.CreateItem();
        goodsItem.UpdateAttributeByJava(data.goodsItem);
    }

    public long GoodsId
    {
        get { return goodsId; }
    }

    public int Count
    {
        get { return count; }
        set { count = value; }
    }

    public int Money1
    {
        get { return money1; }
        set { money1 = value; }
    }

    public ActorItem GoodsItem
    {
        get { return goodsItem; }
        set { goodsItem = value; }
    }
}
