/*
 * Abstract base for item pages: Start wires the close button, the storage scroll view's cell
 * toggle and the sort and grade tabs to handlers the subclass must supply. Subclasses react to
 * cell toggles, refresh the storage list in DisplayItemStorag, and may override the starting tabs.
 */
using UnityEngine;

public abstract class UIItemMainHandler : UIHandler
{
    public BoxCollider btnClose;
    public UILabel labCoinGold;
    public UILabel labCoinSilver;
    public UIItemScrollViewByStorageHandler UIScrollViewHandler;
    public UIItemTabSortHandler UITabSortHandler;
    public UIItemTabGradeHandler UITabGradeHandler;

    public override void CheckUIObject()
    {
        if (!this.btnClose)           LogNullField(this, "btnClose");
		if(!this.labCoinGold)         LogNullField(this, "labCoinGold");
		if(!this.labCoinSilver)       LogNullField(this, "labCoinSilver");
        if(!this.UITabSortHandler)    LogNullField(this, "UITabSortHandler");
        if(!this.UIScrollViewHandler) LogNullField(this, "UIScrollViewHandler");
    }

    /// <summary>
    /// The default starting tabs are the weapon sort and grade D; subclasses override these to open
    /// on another tab.
    /// </summary>
    public virtual e_type_item_sort StartTabSort
    {
        get
        {
            return e_type_item_sort.sort_weapon;
        }
    }

    public virtual e_type_itemGrade StartTabGrade
    {
        get
        {
            return e_type_itemGrade.Grade_D;
        }
    }

    protected void Start()
    {
        this.SetOnClick(this.btnClose, this.BackToPreView);
        this.UIScrollViewHandler.OnToggleCell = this.OnToggleItemCellInStorag;
        
        //Tab Sort
        this.UITabSortHandler.CurTabSort = this.StartTabSort;
        this.UITabSortHandler.OnToogleTab = this.DisplayItemStorag;

        //Tab Grade
        if (this.UITabGradeHandler == null) return;
        // OnToogleTab is still unassigned when the start grade is set, so a toggle event raised by
        // that set does not reach DisplayItemStorag.
        this.UITabGradeHandler.CurTabGrade = this.StartTabGrade;
        this.UITabGradeHandler.OnToogleTab = this.DisplayItemStorag;
    }

	public abstract void OnToggleItemCellInStorag(ActorItem iItem, bool iIsActive);
	public abstract void DisplayItemStorag();
}
