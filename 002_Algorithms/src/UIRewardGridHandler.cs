/*
 * Normalises a reward adapter into a dictionary keyed by reward type, reads each known type from
 * it with a type check, and hands heroes, items and every amount to the icon grid before showing
 * the object.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 獎勵品網格：顯示一個RewardAdapter的內容(英雄、道具、各項數值)
/// </summary>
public class UIRewardGridHandler : UIHandler
{
    public Collider btnClose;

    public UIRewardIconGridHandle handleGrid = new UIRewardIconGridHandle();

    public System.Action OnClickCloseDelegate
    {
        set { SetOnClick(btnClose, value); }
    }

    public void Display(RewardAdapter iAdapter)
    {
        // A Composite adapter already carries the dictionary; any other type is wrapped as a
        // single entry, e.g. Money1 with 500 becomes {Money1: 500}.
        Dictionary<eRewardType, object> _dict = iAdapter.Type == eRewardType.Composite
            ? (Dictionary<eRewardType, object>)iAdapter.Object
            : new Dictionary<eRewardType, object> { { iAdapter.Type, iAdapter.Object } };

        List<GameHero> _heroList = GetValue<List<GameHero>>(_dict, eRewardType.HeroList);
        List<ActorItem> _itemList = GetValue<List<ActorItem>>(_dict, eRewardType.ItemList);
        ActorItem _item = GetValue<ActorItem>(_dict, eRewardType.Item);
        if (_item != null)
        {
            // The list is copied so adding the single item never changes the list held by the
            // adapter.
            _itemList = _itemList == null ? new List<ActorItem>() : new List<ActorItem>(_itemList);
            _itemList.Add(_item);
        }

        handleGrid.Display(_heroList, _itemList,
            GetValue<int>(_dict, eRewardType.Money1), GetValue<int>(_dict, eRewardType.Money2), GetValue<int>(_dict, eRewardType.Money3),
            GetValue<int>(_dict, eRewardType.Elite), GetValue<int>(_dict, eRewardType.GuildExp), GetValue<int>(_dict, eRewardType.HeroExp),
            GetValue<int>(_dict, eRewardType.Manual), GetValue<int>(_dict, eRewardType.Contribution));
        gameObject.SetActive(true);
    }

    private static T GetValue<T>(Dictionary<eRewardType, object> iDict, eRewardType iType)
    {
        object _value;
        // A missing key or a value of another type gives default(T): null for lists and items, 0
        // for amounts.
        return iDict.TryGetValue(iType, out _value) && _value is T ? (T)_value : default(T);
    }
}
