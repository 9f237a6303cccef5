/// <summary>
/// 摆摊的出售记录
/// </summary>
public class SellLog
{
    /// <summary>
    /// Starts empty so PlayerName is not null before updateData runs.
    /// </summary>
    string playerName = string.Empty;//买家
    int goodsCount;
    int money1;//单价
    ActorItem item;//卖出的物品

    /// <summary>
    /// Overwrites every field from the server log. The item is rebuilt from the model ID and count,
    /// then tagged with the server's item ID.
    /// </summary>
    public void updateData(Proto_JavaNet.StallSellLog data)
    {
        playerName = data.playerName;
        goodsCount = data.count;
        money1 = data.money1;
        item = ActorItem.CreateRewardItem(data.itemModelId, data.count);
        item.IndexID = data.itemId;
    }

    public string PlayerName
    {
        get { return playerName; }
    }

    public int GoodsCount
    {
        get { return goodsCount; }
    }

    public int Money1
    {
        get { return money1; }
    }

    public ActorItem Item
    {
        get { return item; }
    }
}
