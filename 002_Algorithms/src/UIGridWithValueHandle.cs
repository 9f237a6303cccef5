/*
 * Grid whose cells each render one list item: the child count is matched to the list, cell i
 * displays item i, and then the layout and the scroll position are reset.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 每個格子顯示一筆資料的網格
/// </summary>
[Serializable]
public class UIGridWithValueHandle<TCell, TValue> : UIGridHandle<TCell> where TCell : UIDisplayHandler<TValue>
{
    public void Display(List<TValue> iList)
    {
        TCell[] _cells = Utility.UpdateChildCount<TCell>(grid, iList.Count, cell);
        for (int i = 0; i < _cells.Length; i++)
            _cells[i].Display(iList[i]);

        grid.Reposition();
        if (scrollView != null)
            scrollView.ResetPosition();
    }
}
