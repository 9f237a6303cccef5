/// <summary>
/// Plain shop status (shop ID, goodwill and refresh seconds), plus a reward display holding three
/// money amounts and a list of items.
/// </summary>
public struct ShopData
{
    public int shopId;                // 商店ID
    public int goodwill;              // 当前声望
    public int refurbishIimeSec;      // 刷新时间
}

public struct ShopGoodWillRewardShow
{
    // 金钱
    public int money1;
    public int money2;
    public int money3;
    // 物品，return item对象
    private System.Collections.Generic.List<ActorItem> items;
}
