/*
 * Extension methods that let UI code format, sort and filter ActorItem objects: degree text comes
 * from GameText, sorting builds key functions from filter flags, and filtering combines slot and
 * hero checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// ActorItem UI扩展.
/// </summary>
public static class ActorItemUIExtension
{
    /// <summary>
    /// ActorItem扩展: 获取ActorItem星级.
    /// </summary>
    public static string GetDegreeText(this ActorItem ITEM)
    {
        // A null item renders the degree-0 text instead of throwing.
        if (ITEM == null) { return Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_ItemDegree, 0); }
        return Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_ItemDegree, (int)ITEM.Degree);
    }

    /// <summary>
    /// ActorItem扩展: 物品列表排序.
    /// </summary>
    public static void Sort(this List<ActorItem> ITEM_LIST, eItemSortFilter iESortFilter)
    {
        // Keys are added Equip first, then ItemID, and the list goes to ComparerCustom with false.
        List<Func<ActorItem, int>> cSortFun = new List<Func<ActorItem, int>>();
        // The Equip key is 1 for an item in the role position and 0 otherwise.
        if (Utility.IsBit((int)iESortFilter, (int)eItemSortFilter.Equip)) { cSortFun.Add(_iItem => { return _iItem.GetItemSite() == e_type_item_pos.ITEM_POS_TYPE_ROLE ? 1 : 0; }); }
        if (Utility.IsBit((int)iESortFilter, (int)eItemSortFilter.ItemID)) { cSortFun.Add(_iItem => { return _iItem.ItemID; }); }

        ITEM_LIST.Sort(new ComparerCustom<ActorItem>(cSortFun, false));
    }

    /// <summary>
    /// ActorItem扩展: 英雄身上获取ActorItem.
    /// </summary>
    public static List<ActorItem> Where(this IEnumerable<ActorItem> ITEM_LIST, GameHero iHero, e_type_item_sort iSortType)
    {
        // This inner Where takes a predicate, so it binds to LINQ's Enumerable.Where, not to this
        // overload; null items are dropped before the helpers run.
        return ITEM_LIST
            .Where(_iItem => { return _iItem != null && _iItem.WherePart(iSortType) && _iItem.WhereHero(iHero); })
            .ToList();
    }

    private static bool WhereHero(this ActorItem iItem, GameHero iHero)
    {
        // An item with RoleID 0 passes for every hero.
        return iItem.RoleID == iHero.RoleID || iItem.RoleID == 0;
    }

    private static bool WherePart(this ActorItem iItem, e_type_item_sort iSortType)
    {
        switch (iSortType)
        {
            // sort_new filters by the isNew flag instead of comparing SortType.
            case e_type_item_sort.sort_new: { return iItem.isNew; }
        }
        return iItem.SortType == iSortType;
    }
}
