/*
 * Item list inside the equipment popup: UpdateAll sizes the grid to the list, fills each cell
 * against the base item, and sends a cell click to the parent popup's detail panel.
 */
using System.Collections.Generic;

/// <summary>
/// 装备道具列表ScrollView
/// </summary>
public class UIHeroListEquipSVHandler : UIScrollViewHandler
{
    public UIHeroItemCell cell;

    public override void CheckUIObject()
    {
        base.CheckUIObject();

        if (!cell)
        {
            LogNullField(this, "cell");
        }
    }

    public void UpdateAll(List<ActorItem> list, ActorItem baseItem)
    {
        grid.gameObject.UpdateChildCount(list.Count, cell.gameObject);
        for (int i = 0; i < list.Count; i++)
        {
            // Copying into a loop-local variable gives each click lambda its own item instead of
            // one shared loop variable.
            var item = list[i];
            var itemCell = grid.transform.GetChild(i).GetComponent<UIHeroItemCell>();
            itemCell.UpdateCell(item, baseItem);
            SetOnClick(itemCell.btnEquip, () => OnClickItem(item));
        }
        grid.Reposition();
    }

    /// <summary>
    /// 点击道具列表上的道具
    /// </summary>
    private void OnClickItem(ActorItem item)
    {
        var parentHandler = GetParentHandler<UIHeroListEquipHandler>();
        parentHandler.NotifyUpdateItemInfo(item);
    }
}
