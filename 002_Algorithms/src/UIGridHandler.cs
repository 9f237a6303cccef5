/*
 * Scroll view handler that sizes a grid to a list: the child count is matched to the list using
 * the template cell, the grid is laid out again, and the cells are returned for the caller to
 * fill.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 依資料數量複製格子的捲動列表
/// </summary>
public class UIGridHandler<T> : UIScrollViewHandler where T : Component
{
    public T cell;

    public override void CheckUIObject()
    {
        base.CheckUIObject();
        if (!cell) LogNullField(this, "cell");
    }

    /// <summary>
    /// 格子數量調成與iList相同並排列，回傳格子
    /// </summary>
    protected T[] Display<TValue>(List<TValue> iList)
    {
        T[] _cells = UpdateChildCount<T>(grid, iList.Count, cell);
        grid.Reposition();
        return _cells;
    }
}
