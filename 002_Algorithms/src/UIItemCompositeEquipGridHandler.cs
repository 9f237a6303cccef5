/*
 * Shows selectable items as a grid of icons for composition. Display sorts the given list in
 * place, builds one icon per item, and binds each icon's click to OnClick with that item. Start
 * binds the close button and hides the grid until Display is called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIItemCompositeEquipGridHandler : UIGridHandler<UIIconHandler>
{

    #region Custom Class
    #endregion

    #region Const
    #endregion

    #region Member Class
    #endregion

    #region Inspector Property
    public BoxCollider btnClose;
    #endregion

    #region  Member Attribute
    /// <summary>
    /// Called with the clicked item, without a null check, so it must be set before any icon is
    /// clicked.
    /// </summary>
    public Action<ActorItem> OnClick { get; set; }
    #endregion

    #region Mono Functions
    public void Start()
    {
        SetOnClick(btnClose, Disable, eEventDelegateType.Delegate);
        Disable();
    }
    #endregion

    #region Public Function
    public void Display(List<ActorItem> iItemList)
    {
        // Sorts the caller's list itself, not a copy.
        iItemList.Sort(Comparison);
        UIIconHandler[] _Array = base.Display<ActorItem>(iItemList);
        for (int i = 0; i < _Array.Length; i++)
        {
            // A per-iteration copy. A C# for-loop variable is shared across iterations, so
            // capturing i would give every lambda the final value.
            int _Index = i;
            _Array[_Index].DisableToggle();
            _Array[_Index].Display(iItemList[i]);
            _Array[_Index].OnClick = () => { OnClick(iItemList[_Index]); };
        }
        gameObject.SetActive(true);
    }
    #endregion

    #region Private Function
    /// <summary>
    /// Items whose site is not ITEM_POS_TYPE_ROLE sort before those whose site is. Items in the
    /// same group compare equal, and because List.Sort is unstable their relative order may change.
    /// </summary>
    private int Comparison(ActorItem iItem1, ActorItem iItem2)
    {
        if (iItem1.GetItemSite() != e_type_item_pos.ITEM_POS_TYPE_ROLE &&
            iItem2.GetItemSite() == e_type_item_pos.ITEM_POS_TYPE_ROLE)
        {
            return -1;
        }
        else if (iItem1.GetItemSite() == e_type_item_pos.ITEM_POS_TYPE_ROLE &&
            iItem2.GetItemSite() != e_type_item_pos.ITEM_POS_TYPE_ROLE)
        {
            return 1;
        }
        return 0;
    }
    #endregion
}
