/// <summary>
/// 物品排序筛选
/// </summary>
public enum eItemSortFilter
{
    ItemID = 1,
    Equip = 2,
    Part = 4
}
