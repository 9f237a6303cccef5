/*
 * Main hero detail panel. DoStart subscribes to the equip and fight-position results and wires the
 * auto-equip, advance, plus and captain buttons; DoDestroy removes the subscriptions. When a
 * hero's data is ready, the scroll view calls NotifyUpdateHero, which sets curHero and redraws the
 * model, the six equipment slots, the stats and skills, and the captain panel. Clicking a slot
 * collects the matching guild items and opens the parent's equipment popup. Advance and plus store
 * the hero's role ID in GameWorld and switch to the hero growth view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 武将详情面板
/// </summary>
public class UIHeroListInfoHandler : UIHandler
{

    //技能显示时间
    private const float SkillShowTime = 3f;
    //英雄列表ScrollView
    public UIHeroListScrollViewHandler panelScrollView;
    //技能详情面板
    public UIHeroSkillInfoHandler PanelSkillInfoHandler;
    //目标地址
    public GameObject goTargetHero;
    //自动装备
    public BoxCollider btnAutoEquip;
    //装备面板身体
    public UIHeroItemCell panelEquipBody;
    //装备面板头盔
    public UIHeroItemCell panelEquipHelmet;
    //装备面板饰品
    public UIHeroItemCell panelEquipOrnament;
    //装备面板裤子
    public UIHeroItemCell panelEquipPants;
    //装备面板鞋子
    public UIHeroItemCell panelEquipShoes;
    //装备面板武器
    public UIHeroItemCell panelEquipWeapon;
    //进阶按钮
    public BoxCollider btnHeroAdvanced;
    //提升按钮
    public BoxCollider btnHeroPlus;
    //提升红点
    public UISprite sprHeroPlus;
    //战力
    public UILabel labCombatValue;
    //武将评级
    public UILabel labHeroGrade;
    //技能1
    public GameObject goSkill1;
    //技能2
    public GameObject goSkill2;
    //技能3
    public GameObject goSkill3;
    //进度条
    public UISlider sliSprite;
    //当前精灵数
    public UILabel labSpriteCur;
    //最大精灵数
    public UILabel labSpriteMax;
    //队长选择界面
    public GameObject panelSelectCaptain;
    //队长进入按钮
    public BoxCollider btnSelectCaptain;
    //名字
    public UILabel labSelectName;
    //职业
    public UILabel labSelectJob;
    //等级
    public UILabel labSelectLevel;

    //技能显示结束时间
    private float skillOverTime;

    /// <summary>
    /// The hero currently shown. It is null until the first NotifyUpdateHero, and the update
    /// methods and button handlers read it.
    /// </summary>
    private GameHero curHero;

    public override void CheckUIObject()
    {
        if (!panelScrollView)
        {
            LogNullField(this, "panelScrollView");
        }

        if (!PanelSkillInfoHandler)
        {
            LogNullField(this, "PanelSkillInfoHandler");
        }

        if (!goTargetHero)
        {
            LogNullField(this, "goTargetHero");
        }

        if (!btnAutoEquip)
        {
            LogNullField(this, "btnAutoEquip");
        }

        if (!panelEquipBody)
        {
            LogNullField(this, "panelEquipBody");
        }

        if (!panelEquipHelmet)
        {
            LogNullField(this, "panelEquipHelmet");
        }

        if (!panelEquipOrnament)
        {
            LogNullField(this, "panelEquipOrnament");
        }

        if (!panelEquipPants)
        {
            LogNullField(this, "panelEquipPants");
        }

        if (!panelEquipShoes)
        {
            LogNullField(this, "panelEquipShoes");
        }

        if (!panelEquipWeapon)
        {
            LogNullField(this, "panelEquipWeapon");
        }

        if (!btnHeroAdvanced)
        {
            LogNullField(this, "btnHeroAdvanced");
        }

        if (!btnHeroPlus)
        {
            LogNullField(this, "btnHeroPlus");
        }

        if (!sprHeroPlus)
        {
            LogNullField(this, "sprHeroPlus");
        }

        if (!labCombatValue)
        {
            LogNullField(this, "labCombatValue");
        }

        if (!labHeroGrade)
        {
            LogNullField(this, "labHeroGrade");
        }

        if (!goSkill1)
        {
            LogNullField(this, "goSkill1");
        }

        if (!goSkill2)
        {
            LogNullField(this, "goSkill2");
        }

        if (!goSkill3)
        {
            LogNullField(this, "goSkill3");
        }

        if (!sliSprite)
        {
            LogNullField(this, "sliSprite");
        }

        if (!labSpriteCur)
        {
            LogNullField(this, "labSpriteCur");
        }

        if (!labSpriteMax)
        {
            LogNullField(this, "labSpriteMax");
        }

        if (!panelSelectCaptain)
        {
            LogNullField(this, "panelSelectCaptain");
        }

        if (!btnSelectCaptain)
        {
            LogNullField(this, "btnSelectCaptain");
        }

        if (!labSelectName)
        {
            LogNullField(this, "labSelectName");
        }

        if (!labSelectJob)
        {
            LogNullField(this, "labSelectJob");
        }

        if (!labSelectLevel)
        {
            LogNullField(this, "labSelectLevel");
        }
    }

    /// <summary>
    /// True only until the first UpdateAll, so the scroll view auto-selects its first hero once;
    /// later refreshes do not select again.
    /// </summary>
    private bool isInit = true;
    public void DoStart()
    {
        // The subscriptions added here are removed in DoDestroy, so DoStart and DoDestroy are
        // meant to be paired.
        AddMsg();
        // These four buttons are bound once. The equipment slots and skills are bound again on
        // every hero update because their handlers capture data for that hero.
        UIEventListener.Get(btnAutoEquip.gameObject).onClick = OnClickAutoEquip;
        UIEventListener.Get(btnHeroAdvanced.gameObject).onClick = OnClickAdvance;
        UIEventListener.Get(btnHeroPlus.gameObject).onClick = OnClickPlus;
        UIEventListener.Get(btnSelectCaptain.gameObject).onClick = OnClickSelectCaptain;
    }


    public void DoUpdate()
    {
    }

    public void DoDestroy()
    {
        DelMsg();
    }

    private void AddMsg()
    {
        Singleton<MsgHandler>.Instance.ItemEquipResult += MsgEquipResult;
        Singleton<MsgHandler>.Instance.HeroFightPosResult += MsgSelectCaptainResult;
    }
    private void DelMsg()
    {
        Singleton<MsgHandler>.Instance.ItemEquipResult -= MsgEquipResult;
        Singleton<MsgHandler>.Instance.HeroFightPosResult -= MsgSelectCaptainResult;
    }

    public void UpdateAll()
    {
        // The first call selects the first hero, which leads to the detail request and then
        // NotifyUpdateHero.
        panelScrollView.UpdateAll(isInit);
        isInit = false;
    }

    public void UpdateHero()
    {
        // The model is loaded by the hero's model ID, and the callback passes goTargetHero by ref
        // together with the loaded object so that the field can be written.
        UpdateGameObject(curHero.GetModelID(), goTargetHero, (_GO) => { OnUpdateGameObjectFinish(ref goTargetHero, _GO); }, false);
        UpdateEquipPanel();
        UpdateInfoPanel();
        UpdateCaptainPanel();
    }

    private void UpdateCaptainPanel()
    {
        // When the list was opened from a quest, the captain panel is hidden and its labels are
        // left unfilled.
        if (GameWorld.gUISubType == GameWorld.UISubType.HeroList_FromQuest)
        {
            panelSelectCaptain.SetActive(false);
            return;
        }
        SetText(labSelectName, curHero.GetName());
        SetText(labSelectJob, Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_HeroJob, curHero.GetJob()));
        SetText(labSelectLevel, "LV." + curHero.Level);
    }

    private void UpdateInfoPanel()
    {
        btnHeroAdvanced.gameObject.SetActive(curHero.IsCanAdvanced());
        sprHeroPlus.gameObject.SetActive(curHero.IsCanPlus());
        SetText(labCombatValue, curHero.GetCombatAmount() + string.Empty);
        SetText(labHeroGrade, curHero.GetGradeText());
        // The slash is appended to the current count so the two labels read as current/max side by
        // side.
        SetText(labSpriteCur, curHero.GetCurSprite() + "/");
        SetText(labSpriteMax, curHero.GetAdvanceSprite() + string.Empty);
        // Multiplying by 1f forces float division: with integer counts of 3 and 10, the slider
        // gets 0.3 instead of 0.
        sliSprite.value = curHero.GetCurSprite() * 1f / curHero.GetAdvanceSprite();
        UpdateSkill(curHero.GetSkillByPos(e_type_skill_usePos.pos_skill1), goSkill1);
        UpdateSkill(curHero.GetSkillByPos(e_type_skill_usePos.pos_skill2), goSkill2);
        UpdateSkill(curHero.GetSkillByPos(e_type_skill_usePos.pos_skill3), goSkill3);
    }

    private void UpdateSkill(ActorSkill skill, GameObject go)
    {
        // If the hero has no skill in a position, that slot is hidden.
        go.SetActive(skill != null);
        if (skill != null)
        {
            SetTexture(Utility.FindChildObject(go, "UI_SKill").GetComponent<UISprite>(), skill.GetIcon());
            Collider skillBox = go.GetComponent<Collider>();
            // The skill popup is anchored at this child's world position, which is read when the
            // slot is clicked; without a Target_Box the slot gets no click handler.
            var target = Utility.FindChildObject(go, "Target_Box");
            if (target != null)
                SetOnClick(skillBox, () => OnClickSkill(skill, target.transform.position));
        }
    }

    private void UpdateEquipPanel()
    {
        // Each slot is refreshed with the hero's item of that sort and keeps the sort, so a click
        // opens the matching popup.
        UpdateEquipItem(panelEquipWeapon, curHero.GetEquipItem(e_type_item_sort.sort_weapon),
            e_type_item_sort.sort_weapon);
        UpdateEquipItem(panelEquipHelmet, curHero.GetEquipItem(e_type_item_sort.sort_helmet),
            e_type_item_sort.sort_helmet);
        UpdateEquipItem(panelEquipBody, curHero.GetEquipItem(e_type_item_sort.sort_clothes),
            e_type_item_sort.sort_clothes);
        UpdateEquipItem(panelEquipPants, curHero.GetEquipItem(e_type_item_sort.sort_trousers),
            e_type_item_sort.sort_trousers);
        UpdateEquipItem(panelEquipShoes, curHero.GetEquipItem(e_type_item_sort.sort_shoes),
            e_type_item_sort.sort_shoes);
        UpdateEquipItem(panelEquipOrnament, curHero.GetEquipItem(e_type_item_sort.sort_ornament),
            e_type_item_sort.sort_ornament);
    }

    private void UpdateEquipItem(UIHeroItemCell handler, ActorItem item, e_type_item_sort sort)
    {
        // With an item, the slot shows its bag icon and background sprite; without one, the icon
        // object is hidden.
        if (item != null)
        {
            handler.sprIcon.gameObject.SetActive(true);
            SetTexture(handler.sprIcon, item.GetBagIcon());
            SetTexture(handler.sprValue, item.GetBagIconBgSpriteID());
        }
        else
        {
            handler.sprIcon.gameObject.SetActive(false);
            SetTexture(handler.sprValue, item.GetBagIconBgSpriteID());
        }
        // The lambda captures this slot's item and sort, which the equipment popup receives as its
        // base item and slot filter.
        SetOnClick(handler.btnEquip, () => OnClickEquipItem(handler.gameObject, item, sort));
    }

    /// <summary>
    /// 点击武将完毕后通知武将信息面板更新
    /// </summary>
    public void NotifyUpdateHero(GameHero hero)
    {
        // The hero must be stored first, because UpdateHero and the panel updates it calls all
        // read curHero.
        curHero = hero;
        UpdateHero();
        // Any skill popup that is open belongs to the previous hero, so it is closed.
        PanelSkillInfoHandler.gameObject.SetActive(false);
    }

    private void OnClickSkill(ActorSkill skill, Vector3 position)
    {
        PanelSkillInfoHandler.Display(skill, position);
    }

    public void OnClickAutoEquip(GameObject go)
    {
        // This only sends the request; the slots are redrawn when ItemEquipResult arrives.
        CClientSendMessage.SendItemEquipOneKey(curHero);
    }

    private void MsgEquipResult()
    {
        // An equip result redraws only the equipment slots; the combat value and the other stats
        // keep their old text until the next hero update.
        UpdateEquipPanel();
    }

    public void OnClickEquipItem(GameObject go, ActorItem item, e_type_item_sort sort)
    {
        // Collects from the guild item table, as a list, the items that match this hero and this
        // slot's sort.
        List<ActorItem> itemList = GameWorld.MyGuild.ItemList.Values.Where(curHero, sort);

        if (itemList.Count == 0)
        {
            // With no candidate items the popup does not open at all.
            return;
        }

        // The Equip sort sets the order in which the popup's scroll view lists the items.
        itemList.Sort(eItemSortFilter.Equip);
        var parentHandler = GetParentHandler<UIHeroListHandler>();
        // The popup belongs to the parent UIHeroListHandler, so this panel must sit under it.
        parentHandler.panelEquip.DoStart(item, itemList, sort, curHero);
    }

    public void OnClickAdvance(GameObject go)
    {
        // Only the advance button sets this sub type; the plus button switches view without
        // setting it.
        GameWorld.gUISubType = GameWorld.UISubType.HeroPlus_FromHeroListAdvance;
        GameWorld.gUICacheValue = curHero.RoleID;
        SwitchView(eUIView.HeroGrow);
    }

    public void OnClickPlus(GameObject go)
    {
        GameWorld.gUICacheValue = curHero.RoleID;
        SwitchView(eUIView.HeroGrow);
    }

    public void OnClickSelectCaptain(GameObject go)
    {
        // The fight position is read from GameWorld.gUICacheValue and cast to the position enum,
        // so it must already hold a position value.
        CClientSendMessage.SendHeroFightPos(curHero.RoleID, (e_type_fight_hero_pos)GameWorld.gUICacheValue);
    }

    private void MsgSelectCaptainResult()
    {
        // When the fight position result arrives, the screen switches to the team view.
        SwitchView(eUIView.HeroTeam);
    }
}
