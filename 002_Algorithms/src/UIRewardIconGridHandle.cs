/*
 * Turns a hero list, an item list and reward amounts into icon cells. Utility.GetItemStructList
 * builds one entry per reward, and the grid's children are matched to that count. Each child
 * handle then shows its entry and receives the shared onClick callback.
 */
using LitJson;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 圖像網格處理
/// </summary>
[Serializable]
public class UIRewardIconGridHandle : UIGridHandle<UIRewardIconHandler> {

    /// <summary>
    /// UIRewardIconHandle 單例按下回呼函數
    /// </summary>
    public Action<ItemIconAdapter> onClick;

    #region Public Method

    /// <summary>
    /// 顯示圖像網格
    /// </summary>
    public void Display(List<GameHero> iHeroList, List<ActorItem> iItemList, int iMoney1 = 0, int iMoney2 = 0, int iMoney3 = 0, int iElite = 0, int iGuildExp = 0, int iHeroExp = 0, int iManual = 0, int iContribution = 0)
    {
        var list = Utility.GetItemStructList(iHeroList, iItemList, iMoney1, iMoney2, iMoney3, iElite, iGuildExp, iHeroExp, iManual, iContribution);
        this.Display(list);
    }//public void Display()
    
    #endregion Public Method

    #region Private Method

    /// <summary>
    /// 顯示
    /// </summary>
    private void Display(List<ItemIconAdapter.ItemStruct> iItemStructList)
    {
        // The returned cells are read index by index against iItemStructList, so cell i shows
        // entry i.
        var scs = Utility.UpdateChildCount<UIRewardIconHandler>(this.grid, iItemStructList.Count, this.cell);

        for (int i = 0; i < scs.Length; i++)
        {
            scs[i].handle.Display(iItemStructList[i]);
            // Assigned on every display, so a changed onClick reaches the cells at the next
            // Display.
            scs[i].handle.onClick = onClick;
        }

        // Repositioned only after every cell is filled; the scroll view, when present, is then
        // moved back to its start.
        this.grid.Reposition();

        if (this.scrollView != null)
        {
            this.scrollView.ResetPosition();
        }        
    }//void Display(IList<ItemIconAdapter.ItemStruct> iItemStructList)

    #endregion Private Method
}//class UIRewardIconGridHandle
