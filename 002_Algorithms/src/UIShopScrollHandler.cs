/*
 * Fills the shop grid with one cell per item and gives every cell the same buy and info callbacks.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UIShopScrollHandler : UIScrollViewHandler
{
    public UIShopCellHandler hCell;

    public Action<ShopItem> OnClickBuy { get; set;}
    public Action<ShopItem> OnClickInfo { get; set; }


    public void Display(List<ShopItem> iItemList)
    {
        // Asks for as many cells as there are items; a null result stops here and leaves the grid
        // unchanged.
        UIShopCellHandler[] sCells = UpdateChildCount(grid, iItemList.Count, hCell);
        if (sCells == null)
        {
            return;
        }

        for (int i = 0; i < sCells.Length; ++i)
        {
            // The callbacks are copied onto each cell on every Display, so the cells use whatever
            // callbacks are set at that moment.
            sCells[i].OnClickBuy = OnClickBuy;
            sCells[i].OnClickInfo = OnClickInfo;
            sCells[i].Display(iItemList[i]);
        }
        grid.repositionNow = true;
    }

}
