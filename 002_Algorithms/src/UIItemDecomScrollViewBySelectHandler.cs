/*
 * Fills the decomposition dialog's list: it resizes the grid to one cell per item, shows each item
 * in its cell, then repositions the grid and scrolls back to the start.
 */
using UnityEngine;

public class UIItemDecomScrollViewBySelectHandler : UIScrollViewHandler
{
    public UIItemBagIconHandler cell = null;

    public override void CheckUIObject()
    {
        base.CheckUIObject();
        if (!cell)
            LogNullField(this, "cell");
    }

    public void Display(ActorItem[] iItemList)
    {
        var _Array = UpdateChildCount<UIItemBagIconHandler>(grid, iItemList.Length, cell);
        // A null result from UpdateChildCount skips filling the cells and resetting the grid and
        // scroll bar.
        if (_Array == null)
            return;

        for (int i = 0; i < _Array.Length; ++i)
            _Array[i].Display(iItemList[i]);

        grid.repositionNow = true;
        bar.value = 0.0f;
    }
}
