/*
 * Bundles a grid, its template cell and an optional scroll view; CustodyCell hides the template so
 * that only its copies stay visible.
 */
using System;
using UnityEngine;

/// <summary>
/// 網格：以cell為樣本複製格子放進grid
/// </summary>
[Serializable]
public class UIGridHandle<T> where T : Component
{
    public UIGrid grid;
    public T cell;
    public UIScrollView scrollView;

    /// <summary>
    /// 收起樣本格子，只留複製出來的格子
    /// </summary>
    public void CustodyCell()
    {
        if (cell != null)
            cell.gameObject.SetActive(false);
    }
}
