/*
 * Equipment picker popup for one slot of a hero. DoStart stores the base item and the hero, shows
 * only the title for the slot's sort, fills the item scroll view and opens the panel. When an item
 * in the scroll view is clicked, the scroll view calls NotifyUpdateItemInfo to refresh the detail
 * panel. The detail panel's equip button calls NotifyItemEquip, which sends the equip request for
 * curHero and closes the popup.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 武将装备界面
/// </summary>
public class UIHeroListEquipHandler : UIHandler
{
    //技能显示时间
    private const float SkillShowTime = 3f;
    //按钮关闭
    public BoxCollider btnClose;
    //道具Info信息
    public UIHeroListEquipInfoHandler PanelItemInfo;
    //道具ScrollView
    public UIHeroListEquipSVHandler PanelItemScrollView;
    //身体标题
    public GameObject titleBody;
    //头盔标题
    public GameObject titleHelmet;
    //饰品标题
    public GameObject titleOrnament;
    //裤子标题
    public GameObject titlePants;
    //鞋子标题
    public GameObject titleShoes;
    //武器标题
    public GameObject titleWeapon;

    //技能显示结束时间
    private float skillOverTime;
    //当前基准Item
    private ActorItem baseItem;

    /// <summary>
    /// The hero that items are equipped onto. DoStart sets it and NotifyItemEquip reads it, so
    /// DoStart must run before any equip.
    /// </summary>
    private GameHero curHero;

    public override void CheckUIObject()
    {
        if (!btnClose)
        {
            LogNullField(this, "btnClose");
        }

        if (!PanelItemInfo)
        {
            LogNullField(this, "PanelItemInfo");
        }

        if (!PanelItemScrollView)
        {
            LogNullField(this, "PanelItemScrollView");
        }

        if (!titleBody)
        {
            LogNullField(this, "titleBody");
        }

        if (!titleHelmet)
        {
            LogNullField(this, "titleHelmet");
        }

        if (!titleOrnament)
        {
            LogNullField(this, "titleOrnament");
        }

        if (!titlePants)
        {
            LogNullField(this, "titlePants");
        }

        if (!titleShoes)
        {
            LogNullField(this, "titleShoes");
        }

        if (!titleWeapon)
        {
            LogNullField(this, "titleWeapon");
        }
    }

    public void DoStart(ActorItem _item, List<ActorItem> _itemList, e_type_item_sort sort, GameHero _hero)
    {
        baseItem = _item;
        curHero = _hero;
        // Assigning onClick replaces any earlier handler, so calling DoStart again does not pile
        // up close handlers.
        UIEventListener.Get(btnClose.gameObject).onClick = OnClickClose;
        // Each title is compared against a single sort value, so at most one title is visible, and
        // a sort outside these six hides all of them.
        titleBody.SetActive(sort == e_type_item_sort.sort_clothes);
        titleHelmet.SetActive(sort == e_type_item_sort.sort_helmet);
        titleOrnament.SetActive(sort == e_type_item_sort.sort_ornament);
        titlePants.SetActive(sort == e_type_item_sort.sort_trousers);
        titleShoes.SetActive(sort == e_type_item_sort.sort_shoes);
        titleWeapon.SetActive(sort == e_type_item_sort.sort_weapon);
        PanelItemScrollView.UpdateAll(_itemList, baseItem);
        gameObject.SetActive(true);
    }

    public void DoUpdate()
    {
    }

    /// <summary>
    /// 点击ScrollView的道具(只刷新右边详情)
    /// </summary>
    /// <param name="_item"></param>
    public void NotifyUpdateItemInfo(ActorItem _item)
    {
        PanelItemInfo.DoStart(_item);
    }

    /// <summary>
    /// 点击详情的装备按钮(通知服务器装备道具)
    /// </summary>
    /// <param name="_item"></param>
    public void NotifyItemEquip(ActorItem _item)
    {
        CClientSendMessage.SendItemEquip(_item, curHero);
        // The popup closes right after sending, without waiting for the reply; the hero panel
        // redraws its slots when the ItemEquipResult message arrives.
        OnClickClose(null);
    }

    public void OnClickClose(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
