/*
 * A storage scroll view that builds one cell per ActorItem and keeps a map from each item to its
 * cell, so later calls can refresh, check, mark or disable one item's cell. The caller chooses the
 * interaction before Display: with OnToggleClick unset, cells report through OnToggleCell and
 * start unchecked, and with it set, cells use the click action. SetCellToggleGroup switches the
 * cells between independent toggles and the single group read from the template cell at Start.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 物品總覽頁面(儲藏區)
/// </summary>
public class UIItemScrollViewByStorageHandler : UIScrollViewHandler
{
    public UIItemCellInStorageHandler cell;

    /// <summary>
    /// Group number of the template cell, read in Start and reused whenever single selection is
    /// requested.
    /// </summary>
    private int mCellToggleGroup;
    private Dictionary<ActorItem , UIItemCellInStorageHandler> mCellList = new Dictionary<ActorItem, UIItemCellInStorageHandler>();
    
    public override void CheckUIObject()
    {
        base.CheckUIObject();
        if (!this.cell)
            LogNullField(this, "cell");
    	}
    #region Getter & Setter

	public Dictionary<ActorItem , UIItemCellInStorageHandler> CellList
    {
        get { return this.mCellList; }
    }

    public void InitToggleGroup()
    {
        mCellToggleGroup = cell.toggle.group;
    }

    public UIItemCellInStorageHandler.eState State
	{
		set;
		get;
	}

    /// <summary>
    /// cell打勾時呼叫
    /// </summary>
    /// <value>The on toggle cell.</value>
	public Action<ActorItem, bool> OnToggleCell
    {
        set;
        get;
    }

    /// <summary>
    /// cell打勾時呼叫
    /// </summary>
    /// <value>The on toggle cell.</value>
    public Action<ActorItem> OnToggleClick
    {
        set;
        get;
    }

    public int CellCount
    {
		get { return this.mCellList.Count; }
    }
    #endregion

    #region BaseMethod

    private void Start()
    {
        InitToggleGroup();
    }

    #endregion

    #region Display Method
    public void Display(ActorItem[] iItemList)
    {
        var arrayHandler = this.UpdateChildCount<UIItemCellInStorageHandler>(this.grid, iItemList.Length, this.cell);
        // A null result returns early and keeps the previous cell map.
        if(arrayHandler == null) return;

        this.mCellList.Clear();
		for(int i = 0; i < arrayHandler.Length; i++)
		{
            // Items are dictionary keys, so Add throws if the same ActorItem instance appears
            // twice in iItemList.
            this.mCellList.Add(iItemList[i] , arrayHandler[i]);

            arrayHandler[i].State = this.State;
            // Toggle mode: cells report check changes and start cleared; click mode skips both of
            // these steps.
            if (this.OnToggleClick == null)
            {
                arrayHandler[i].OnToggleCell = this.OnToggleCell;
                arrayHandler[i].DisableToggle();
            }
            else
            {
                arrayHandler[i].OnToggleClick = this.OnToggleClick;
            }
            arrayHandler[i].Display(iItemList[i]);
		}
        this.grid.repositionNow = true;
        // Resetting the bar to 0 returns the list to its start after each rebuild.
        bar.value = 0;
    }

    public void UpdateCell(ActorItem iItem)
    {
        // Items that are not currently shown are ignored here and in the lookups below.
        if(this.mCellList.ContainsKey(iItem))
        {
            this.mCellList[iItem].Display();
        }
    }

    public void DiableToggleCell(ActorItem iItem)
    {
        if(mCellList.ContainsKey(iItem))
        {
			mCellList[iItem].DisableToggle();
        }
    }

    /// <summary>
    /// 可多選時, 不能切換Active狀態
    /// </summary>
    /// <param name="iIsMult">vIsMult.</param>
    public void SetCellToggleGroup( bool iIsMult)
    {
        // Single selection with more than one cell clears every cell, so all of them start
        // unchecked under the shared group; e.g. one cell keeps its state, while three cells are
        // all cleared.
        bool lForceDisable = !iIsMult && this.mCellList.Count > 1;

        foreach(KeyValuePair<ActorItem , UIItemCellInStorageHandler> KV in this.mCellList)
        {
            // Group 0 makes each cell independent, which multi-select needs.
            KV.Value.SetToggleGroup(iIsMult ? 0 : this.mCellToggleGroup);

            if(lForceDisable)
                KV.Value.DisableToggle();
        }
    }

    public void ActiveToggleCell(Predicate<ActorItem> iPredicate)
    {
        foreach(KeyValuePair<ActorItem , UIItemCellInStorageHandler> KV in this.mCellList)
        {
            // Only cells whose item matches are turned on; the rest keep their current state.
            if(iPredicate(KV.Key))
            {
                KV.Value.ActiveToggle();
            }
        }
    }
    public void EnableCellOfIconIsState(ActorItem iItem, bool iEnable)
    {
        if (this.mCellList.ContainsKey(iItem))
        {
			mCellList[iItem].EnableIconIsState(iEnable);
        }
    }
    public void EnableCellOfRingIcon(ActorItem _item, bool _enable)
    {
        if (this.mCellList.ContainsKey(_item))
        {
			this.mCellList[_item].EnableRingIcon(_enable);
        }
    }
	#endregion
}
