/*
 * Fills a grid with exchange-object cells and gives each one the grid's click callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIHeroSoulItemGridHandler : UIGridHandler<UIHeroSoulItemHandler>
{
    public Action<ExchangeObject> OnClick { get; set; }

    public void Display(List<ExchangeObject> iItemList)
    {
        // Cells are paired with the list by position, so iItemList[i] is drawn into cell i.
        var _List = base.Display<ExchangeObject>(iItemList);
        for (int i = 0; i < _List.Length; i++)
        {
            // The callback is set before Display; the cell only passes its cached object when
            // clicked.
            _List[i].OnClick = OnClick;
            _List[i].Display(iItemList[i]);
        }
        ResetBarValue(0);
    }    
}
