/*
 * Builds one gem cell per item in a scroll grid and keeps a map from each item to its cell, so
 * callers can check membership, switch one cell's toggle on, or switch every toggle off. Display
 * rebuilds the map, so these lookups only see the items from the most recent Display.
 */
using System.Collections.Generic;

public class UIItemInlayScrollViewByGemHandler : UIScrollViewHandler
{
    public UIItemInlayCellInGemHandler cell;

    private int mCellToggleGroup;
    /// <summary>
    /// Filled only by Display and keyed by item reference, so lookups match the same ActorItem
    /// objects that were displayed.
    /// </summary>
    private Dictionary<ActorItem, UIItemInlayCellInGemHandler> mCellList =
        new Dictionary<ActorItem, UIItemInlayCellInGemHandler>();
    
    #region Override
    public override void CheckUIObject()
    {
        base.CheckUIObject();

        if (!cell)
        {
            LogNullField(this, "cell");
        }
    }
    #endregion

    #region Function
    public void InitToggleGroup()
    {
        mCellToggleGroup = cell.toggle.group;
    }
    #endregion

    #region Delegate
    public System.Action<ActorItem> OnToggleGem { get; set; }
    #endregion

    #region Use In Script
    public void Display(ActorItem[] iGemList)
    {
        UIItemInlayCellInGemHandler[] tList = UpdateChildCount(grid, iGemList.Length, cell);
        if (tList == null)
        {
            return;
        }

        // Cleared only once cells exist; on a null result the previous map is kept. A duplicate
        // item in iGemList makes Dictionary.Add throw here.
        mCellList.Clear();
        for(int i = 0; i < tList.Length; ++i)
        {
            mCellList.Add(iGemList[i], tList[i]);
            // The callback is copied now, so assigning OnToggleGem later reaches these cells only
            // on the next Display.
            tList[i].OnToggleGem = OnToggleGem;
            tList[i].Display(iGemList[i]);
        }

        grid.repositionNow = true;
        bar.value = 0f;
    }

    public bool IsContain(ActorItem iGem)
    {
        if (iGem != null && mCellList.ContainsKey(iGem))
        {
            return true;
        }
        return false;
    }

    public void ActiveToggle(ActorItem iGem)
    {
        if (iGem != null)
        {
            if (mCellList.ContainsKey(iGem))
            {
                mCellList[iGem].ActiveToggle();
            }
        }
    }

    public void DisableToggle()
    {
        foreach (KeyValuePair<ActorItem, UIItemInlayCellInGemHandler> tPair in mCellList)
        {
            tPair.Value.DisableToggle();
        }
    }

    public bool OptionCanBeNone
    {
        set
        {
            foreach (KeyValuePair<ActorItem, UIItemInlayCellInGemHandler> tPair in mCellList)
            {
                tPair.Value.toggle.optionCanBeNone = value;
            }
        }
    }
    #endregion
}
