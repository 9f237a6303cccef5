/*
 * Shows the player's three battle heroes, one panel per fight position, and routes the player's
 * actions to other views or to the server. Start registers the buttons, hides the skill popup and
 * the hero menu, subscribes to HeroFightPosResult and fills the panels. The same event redraws
 * every panel, and OnDestroy unsubscribes from it. Clicking a hero opens the menu and records that
 * hero's role ID and position in mFightRoleID and mFightPos. The Control, Plus and Switch buttons
 * then act on those stored values. Add and Switch pass the target position to the hero list view
 * through GameWorld.gUISubType and gUICacheValue.
 */
using System;
using System.Linq;
using UnityEngine;

public class UIHeroTeamHandler : UIHandler
{
    #region Const
    private const float SkillShowTime = 3.0f;
    #endregion

    #region View Element

    public BoxCollider btnClose;
    public BoxCollider btnControl;
    public BoxCollider btnPlus;
    public BoxCollider btnSwitch;

    public GameObject panelHero1;
    public GameObject panelHero2;
    public GameObject panelHero3;
    public GameObject panelMenu;

    public UIHeroSkillInfoHandler PanelSkillInfoHandler;
    #endregion

    #region  Member Attribute
    private float skillOverTime;
    /// <summary>
    /// Holds -1 until a hero button is clicked. OnClickPlus and OnClickControl pass this value on
    /// unchanged, so before the first hero click they send -1.
    /// </summary>
    private int mFightRoleID = -1;
    /// <summary>
    /// Position of the last clicked hero; it starts at pos_1. OnClickSwitch casts it to int for
    /// GameWorld.gUICacheValue.
    /// </summary>
    private e_type_fight_hero_pos mFightPos = e_type_fight_hero_pos.pos_1;
    #endregion
    #region Mono Functions
    /// <summary>
    /// Logs each inspector reference that is not assigned, by field name. Unity's bool conversion
    /// also treats a destroyed object as missing. The empty branches do nothing.
    /// </summary>
    public override void CheckUIObject()
    {
        if (btnClose)
        {
            { }
        }
        else
        {
            LogNullField(this, "btnClose");
        }
        if (btnControl)
        {
            { }
        }
        else
        {
            LogNullField(this, "btnControl");
        }
        if (btnPlus)
        {
            { }
        }
        else
        {
            LogNullField(this, "btnPlus");
        }
        if (btnSwitch)
        {
            { }
        }
        else
        {
            LogNullField(this, "btnSwitch");
        }
        if (panelHero1)
        {
            { }
        }
        else
        {
            LogNullField(this, "panelHero1");
        }
        if (panelHero2)
        {
            { }
        }
        else
        {
            LogNullField(this, "panelHero2");
        }
        if (panelHero3)
        {
            { }
        }
        else
        {
            LogNullField(this, "panelHero3");
        }
        if (PanelSkillInfoHandler)
        {
            { }
        }
        else
        {
            LogNullField(this, "PanelSkillInfoHandler");
        }
        if (panelMenu)
        {
            { }
        }
        else
        {
            LogNullField(this, "panelMenu");
        }
    }
    /// <summary>
    /// Start dereferences the same fields that CheckUIObject reports, so an unassigned one throws
    /// here. Subscribing comes first so the panels drawn by UpdateAll are refreshed when a later
    /// position result arrives.
    /// </summary>
    void Start()
    {
        AddMsg();
        {
            UIEventListener.Get(btnClose.gameObject).onClick = OnClickClose;
            UIEventListener.Get(btnControl.gameObject).onClick = OnClickControl;
            UIEventListener.Get(btnPlus.gameObject).onClick = OnClickPlus;
            UIEventListener.Get(btnSwitch.gameObject).onClick = OnClickSwitch;
            PanelSkillInfoHandler.gameObject.SetActive(false);
            panelMenu.SetActive(false);
        }
        {
            {
                Collider collider = Utility.FindChildObject(panelMenu, "UI_Collider").GetComponent<Collider>();
                // Clicking the menu's UI_Collider child hides the menu again.
                SetOnClick(collider, () => { panelMenu.SetActive(false); }, eEventDelegateType.Delegate, false);
            }
        }
        UpdateAll();
    }
    void Update()
    {
    }
    void OnDestroy()
    {
        // Removes the handler from the singleton's event so the event no longer calls into this
        // destroyed handler.
        DelMsg();
    }
    private void OnDestroy2()
    {
    }
    #endregion
    #region Msg
    private void AddMsg()
    {
        // When HeroFightPosResult fires, MsgControlResult redraws all three panels.
        Singleton<MsgHandler>.Instance.HeroFightPosResult += MsgControlResult;
    }
    private void DelMsg()
    {
        Singleton<MsgHandler>.Instance.HeroFightPosResult -= MsgControlResult;
    }
    #endregion

    #region Show Function
    private void UpdateAll()
    {
        UpdateHero();
    }
    private void UpdateHero()
    {
        // The array is indexed 0 to 2 directly, so it must have at least three entries. A null
        // entry is drawn as an empty slot with only the add button.
        GameHero[] gameHeroArr = GameWorld.MyGuild.GetBattleHeroArray();
        UpdateHeroPanel(gameHeroArr[0], this.panelHero1, e_type_fight_hero_pos.pos_1);
        UpdateHeroPanel(gameHeroArr[1], this.panelHero2, e_type_fight_hero_pos.pos_2);
        UpdateHeroPanel(gameHeroArr[2], this.panelHero3, e_type_fight_hero_pos.pos_3);
    }
    /// <summary>
    /// Finds each named child of the panel, skips any child that is missing, and shows or hides it
    /// depending on whether the slot holds a hero. For an empty slot only BTN_Add stays visible,
    /// and clicking it calls OnClickAdd with that slot's position.
    /// </summary>
    private void UpdateHeroPanel(GameHero hero, GameObject panel, e_type_fight_hero_pos fightPos)
    {
        // Despite its name, isHeroNull is true when a hero is present. Every branch below uses it
        // that way.
        bool isHeroNull = !(hero == null);
        {
            GameObject tempGo = Utility.FindChildObject(panel, "BTN_Add");
            if (tempGo != null)
            {
                tempGo.SetActive(!isHeroNull);
                // The add handler is bound even when the button is hidden. It captures fightPos,
                // so each panel's add button reports its own position.
                SetOnClick(tempGo.GetComponent<BoxCollider>(),
                    () => { OnClickAdd(fightPos); });
            }
        }
        {
            GameObject tempGo = Utility.FindChildObject(panel, "BTN_SKill");
            if (tempGo != null)
            {
                tempGo.SetActive(isHeroNull);
                if (isHeroNull)
                {
                    // A slot with no skill has its button hidden inside UpdateHeroSkill.
                    UpdateHeroSkill(hero.GetSkillByPos(e_type_skill_usePos.pos_skill1),
                         Utility.FindChildObject(tempGo, "BTN_SKill_1"));
                    UpdateHeroSkill(hero.GetSkillByPos(e_type_skill_usePos.pos_skill2),
                        Utility.FindChildObject(tempGo, "BTN_SKill_2"));
                    UpdateHeroSkill(hero.GetSkillByPos(e_type_skill_usePos.pos_skill3),
                        Utility.FindChildObject(tempGo, "BTN_SKill_3"));
                }
            }
        }
        {
            GameObject tempGo = Utility.FindChildObject(panel, "Label_Combat");
            if (tempGo != null)
            {
                tempGo.SetActive(isHeroNull);
                if (isHeroNull)
                {
                    // The nested Label_Combat_Amount child is used without a null check, unlike
                    // its parent.
                    tempGo = Utility.FindChildObject(tempGo, "Label_Combat_Amount");
                    SetText(tempGo.GetComponent<UILabel>(), hero.GetCombatAmount());
                }
            }
        }
        {
            GameObject tempGo = Utility.FindChildObject(panel, "Label_Lv");
            if (tempGo != null)
            {
                tempGo.SetActive(isHeroNull);
                if (isHeroNull)
                {
                    SetText(tempGo.GetComponent<UILabel>(), "Lv." + hero.Level);
                }
            }
        }
        {
            GameObject tempGo = Utility.FindChildObject(panel, "Label_Name");
            if (tempGo != null)
            {
                tempGo.SetActive(isHeroNull);
                if (isHeroNull)
                {
                    SetText(tempGo.GetComponent<UILabel>(), hero.GetName());
                }
            }
        }
        {
            GameObject tempGo = Utility.FindChildObject(panel, "UI_Icon_Captain");
            if (tempGo != null)
            {
                // The && short-circuits, so IsCaptain is never called on a null hero.
                tempGo.SetActive(isHeroNull && hero.IsCaptain());
            }
        }
        {
            GameObject tempGo = Utility.FindChildObject(panel, "UI_Job");
            if (tempGo != null)
            {
                tempGo.SetActive(isHeroNull);
                if (isHeroNull)
                {
                    SetTexture(tempGo.GetComponent<UISprite>(), hero.GetJobSpriteID());
                }
            }
        }
        {
            //模型展示，要层级设高啊
            GameObject tempGo = Utility.FindChildObject(panel, "Target_Hero");
            if (tempGo != null)
            {
                tempGo.SetActive(isHeroNull);
                if (isHeroNull)
                {
                    // UpdateGameObject loads the model under Target_Hero. The callback then moves
                    // the loaded object's children onto the Camera_3D_Depth_2 layer.
                    UpdateGameObject(hero.GetModelID(), tempGo, (_iGO) =>
                    {
                        NGUITools.SetChildLayer(_iGO.transform, Singleton<UIManager>.Instance.GetLayer(eLayer.Camera_3D_Depth_2));
                    });
                }
            }
        }
        {
            GameObject tempGo = Utility.FindChildObject(panel, "BTN_Hero");
            if (tempGo != null)
            {
                tempGo.SetActive(isHeroNull);
                // The guard is needed because the lambda reads hero.RoleID. For an empty slot no
                // new handler is bound here.
                if(hero!=null)
                SetOnClick(tempGo.GetComponent<BoxCollider>(), () => { OnClickHero(tempGo, hero.RoleID, fightPos); });
            }
        }
    }
    /// <summary>
    /// Hides the skill button when the skill is null. Otherwise it sets the icon from the UI_SKill
    /// child and makes a click show the skill info at the world position of the Target_Box child.
    /// Without Target_Box no click handler is bound.
    /// </summary>
    private void UpdateHeroSkill(ActorSkill skill, GameObject skillPanel)
    {
        skillPanel.SetActive(!(skill == null));
        if (skill != null)
        {
            {
                UISprite spr = Utility.FindChildObject(skillPanel, "UI_SKill").GetComponent<UISprite>();
                if (spr != null)
                {
                    SetTexture(spr, skill.GetIcon());
                }
            }
            {
                Collider collider = skillPanel.GetComponent<Collider>();
                GameObject Trans = Utility.FindChildObject(skillPanel, "Target_Box");
                if (Trans != null)
                    SetOnClick(collider, () => { OnClickSkill(skill, Trans.transform.position); });
            }
        }
    }
    #endregion
    #region Button Func
    private void OnClickClose(GameObject go)
    {
        OnDestroy2();
        BackToPreView();
    }
    private void OnClickSkill(ActorSkill skill, Vector3 position)
    {
        PanelSkillInfoHandler.Display(skill, position);
    }
    /// <summary>
    /// Hides the skill popup and opens the menu. The menu moves horizontally to the clicked
    /// button's x but keeps its own y and z. It then stores the role ID and position that the menu
    /// buttons act on.
    /// </summary>
    private void OnClickHero(GameObject go, int roleID, e_type_fight_hero_pos fightPos)
    {
        PanelSkillInfoHandler.gameObject.SetActive(false);
        panelMenu.SetActive(true);

        panelMenu.transform.position = new Vector3(go.transform.position.x,
                     panelMenu.transform.position.y, panelMenu.transform.position.z);
        mFightRoleID = roleID;
        mFightPos = fightPos;
    }
    private void OnClickAdd(e_type_fight_hero_pos fightPos)
    {
        // The guild must have more than one hero. Otherwise a message dialog is shown and the view
        // stays as it is.
        if (GameWorld.MyGuild.GetAllHeroList().Count <= 1)
        {
                DisplayMessageDialog("沒有更多的英雄可上陣");
            return;
        }
        OnDestroy2();
        GameWorld.gUISubType = GameWorld.UISubType.HeroList_FromHeroTeam;
        // The hero list view reads the target slot from gUICacheValue; gUISubType tells it the
        // request came from this screen.
        GameWorld.gUICacheValue = (int)fightPos;
        SwitchView(eUIView.HeroList);
    }
    private void OnClickPlus(GameObject go)
    {
        OnDestroy2();

        // The HeroGrow view receives the selected role ID through gUICacheValue.
        GameWorld.gUICacheValue = mFightRoleID;
        SwitchView(eUIView.HeroGrow);
    }
    private void OnClickControl(GameObject go)
    {
        PanelSkillInfoHandler.gameObject.SetActive(false);
        panelMenu.gameObject.SetActive(false);
        // Closes both popups and requests pos_1 for the selected role. The panels are redrawn only
        // when HeroFightPosResult fires.
        CClientSendMessage.SendHeroFightPos(mFightRoleID, e_type_fight_hero_pos.pos_1);
    }
    private void MsgControlResult()
    {
        UpdateAll();
    }
    /// <summary>
    /// Works like OnClickAdd but uses the stored position of the clicked hero, and skips the hero
    /// count check.
    /// </summary>
    private void OnClickSwitch(GameObject go)
    {
        OnDestroy2();
        GameWorld.gUISubType = GameWorld.UISubType.HeroList_FromHeroTeam;
        GameWorld.gUICacheValue = (int)mFightPos;
        SwitchView(eUIView.HeroList);
    }
    #endregion

}
