/*
 * Positions a popup at an anchor for either a single hero or a team member, fills its level, name,
 * combat, portrait and job icon, then decides which buttons are visible and what each click does.
 * Each of the two Display overloads stores its subject in fields, then calls a layout method.
 * Those layout methods set a button group active with SetStateThisGroupBtn before calling
 * SetBtnAction, which binds a click handler and label per eTeamDetailBox value. Click handlers
 * read nowHero and nowTeamMember when clicked, not when bound. In gamepad guide mode, the layout
 * also creates W2UIInput bindings that Update polls every frame.
 */
using UnityEngine;
using System;

public class UITown_Global_TeamDialogHandler : UIHandler
{
    public enum eTeamDetailBox
    {
        NULL = -1,
        HERO_INFO = 0,       // 功能:按鈕「人物資訊」
        LEAVE_TEAM,              // 功能:按鈕「離開團隊」
        KICK_OUT_TEAMMEMBER,    // 功能:按鈕「踢出團隊」
        TRANSLATE_TEAM_LEADER,    // 功能:按鈕「轉讓領隊」
        PM,                 // 功能:按鈕「密訊」
        INVITE,                 // 功能:按鈕「邀請」
        ADD_FRIEND,         	// 功能:按鈕「加好友」
        BLOCK,              // 功能:按鈕「封鎖」
        CONTROL,            // 功能:按鈕「控制」
        BACK,               // 功能:按鈕「返回」

        MAX
    };

    public Collider UI_Collider;

    public UISprite UI_Icon_Job;

    /// <summary>
    /// Layouts index 0 and 1 of this row and 0 to 2 of Btn_X3, so both arrays must hold at least
    /// that many entries with a non-null btn.
    /// </summary>
    public UIBtnWithEnumLabHandle[] Btn_X2 = new UIBtnWithEnumLabHandle[2];

    public UIBtnWithEnumLabHandle[] Btn_X3 = new UIBtnWithEnumLabHandle[3];

    public UIBtnWithEnumLabHandle BTN_Messenger;            // 按鈕「密訊」

    public UISprite UI_Hero;

    public UISprite UI_Icon_Captain;
    public UILabel Label_Captain;
    public UILabel Label_Corps;
    public UILabel Label_Hero;
    public UILabel Label_Lv;
    public UILabel Label_Name;
    public UILabel Label_Combat;

    GameGuild nowTeamMember;
    GameHero nowHero;
    UIManager.eTeamDialogType nowType;

    System.Action onFinish;

    /// <summary>
    /// Only gamepad-guide layouts set these; while they stay null, Update does nothing.
    /// </summary>
    W2UIInput w2InputBtn1;
    W2UIInput w2InputBtn2;

    /// <summary>
    /// Each click handler bound here ends by asking UIManager to close the dialog, and a null hero
    /// closes it at once without touching any widget.
    /// </summary>
    public void Display(GameHero _hero, Transform _anchor)
    {
        nowHero = _hero;
		// Cleared first so Update stops polling buttons bound by an earlier display; only the
		// gamepad branch of the layout sets them again.
		w2InputBtn1     = null;
		w2InputBtn2     = null;
        if (nowHero != null)
        {
            this.gameObject.transform.position = _anchor.position;
            // In this overload the captain text is always hidden and only the icon reflects
            // IsCaptain, while the corps and name labels are both turned off.
            Label_Captain.enabled = false;
            if (_hero.IsCaptain())   // 自己是隊長
            {
                UI_Icon_Captain.enabled = true;
            }
            else
            {
                UI_Icon_Captain.enabled = false;
            }

            Label_Corps.gameObject.SetActive(false);
			Label_Name.gameObject.SetActive(false);

			SetText(Label_Lv, eGameText.LEVEL, nowHero.Level);
			SetText(Label_Hero, Label_Hero.GetComponent<UITextFormat>(), nowHero.GetName());
			SetText(Label_Combat, Label_Combat.GetComponent<UITextFormat>(), nowHero.GetCombatAmount());
			SetTexture(UI_Hero, nowHero.GetIcon());
            SetTexture(UI_Icon_Job, nowHero.GetJobSpriteID());

            // A click on the background collider hides that collider before closing the dialog.
            SetOnClick(UI_Collider, () =>
            {
                UI_Collider.gameObject.SetActive(false);
                Singleton<UIManager>.Instance.CloseTeamDialog();
            });
            // The messenger button is hidden in every layout of this overload because
            // SetMyTeamMemberInfoByType never reactivates it.
            BTN_Messenger.btn.gameObject.SetActive(false);

            SetMyTeamMemberInfoByType(nowHero.IsCaptain());
        }
        else
        {
            Singleton<UIManager>.Instance.CloseTeamDialog();
        }
    }

    /// <summary>
    /// Takes subject, dialog type and onFinish from the UIManager.TeamDialog, then builds the
    /// layout from nowType; a null guild closes the dialog instead.
    /// </summary>
    public void Display(UIManager.TeamDialog _Team, Transform _anchor)
    {
		nowTeamMember   = _Team.guild;
		nowType         = _Team.type;
		onFinish        = _Team.onFinish;
		w2InputBtn1     = null;
		w2InputBtn2     = null;
        if (nowTeamMember != null)
        {
            this.gameObject.transform.position = _anchor.position;

			// The captain icon and label show together only when the viewed member's GlobalID
			// equals the team leader ID reported by the city scene.
			if (nowTeamMember.GlobalID == SceneCity.scene_city.UI_GetTeamLeaderID())   // 看到的是隊長
            {
                UI_Icon_Captain.enabled = true;
                Label_Captain.enabled = true;
            }
            else
            {
                UI_Icon_Captain.enabled = false;
                Label_Captain.enabled = false;
            }

            Label_Corps.gameObject.SetActive(false);

			// nowHero is set to the member's CaptainHero so the HERO_INFO and CONTROL handlers act
			// on that hero.
			nowHero = nowTeamMember.CaptainHero;
			Label_Name.gameObject.SetActive(true);
			SetText(Label_Lv, eGameText.LEVEL, nowTeamMember.Level);
			SetText(Label_Name, nowTeamMember.Name, false);
			SetText(Label_Hero, Label_Hero.GetComponent<UITextFormat>(), nowTeamMember.CaptainHero.GetName());
			// Unlike the hero overload, combat is passed as a string here.
			SetText(Label_Combat, Label_Combat.GetComponent<UITextFormat>(), nowTeamMember.CaptainHero.GetCombatAmount().ToString());
			SetTexture(UI_Hero, nowTeamMember.CaptainHero.GetIcon());
            SetTexture(UI_Icon_Job, nowTeamMember.CaptainHero.GetJobSpriteID());

            SetOnClick(UI_Collider, () =>
            {
                UI_Collider.gameObject.SetActive(false);
                Singleton<UIManager>.Instance.CloseTeamDialog();
			});

            SetTeamMemberInfoByType();
        }
        else
        {
            Singleton<UIManager>.Instance.CloseTeamDialog();
        }
    }

    /// <summary>
    /// The key-code hint is updated first for every value, including NULL, with iInput possibly
    /// null. Only HERO_INFO, KICK_OUT_TEAMMEMBER, LEAVE_TEAM and TRANSLATE_TEAM_LEADER activate the
    /// button themselves. The other bound values depend on the caller's earlier
    /// SetStateThisGroupBtn call for visibility, and NULL hides the slot. MAX matches no case, so
    /// it leaves the click handler and label unchanged.
    /// </summary>
    void SetBtnAction(UIBtnWithEnumLabHandle Btn, eTeamDetailBox eBoxType, W2Input iInput = null)
    {
        SetKeyCodeUI(iInput, Btn.goKeyCode, Btn.labKeyCode);
        switch (eBoxType)
        {
            case eTeamDetailBox.HERO_INFO:    // 功能:按鈕「人物資訊」
                Btn.btn.gameObject.SetActive(true);
                SetOnClick(Btn.btn, () =>
                {
                    Singleton<UIManager>.Instance.CloseTeamDialog();
                    // The handler closes the dialog, then reads the UIManager cache object array.
                    // Only a non-empty array whose element 0 is an Action of GameHero leads to a
                    // call with nowHero; any other content is ignored.
                    if (Singleton<UIManager>.Instance.GetCacheObject() != null && Singleton<UIManager>.Instance.GetCacheObject().Length > 0)
                    {
                        System.Action<GameHero> _onFinish = Singleton<UIManager>.Instance.GetCacheObject()[0] as System.Action<GameHero>;
                        if (_onFinish != null)
                        {
                            _onFinish(nowHero);
                        }
                    }
                });
                SetText(Btn.lab1, Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_TeamMsgBtn, 4), false);
                break;
            case eTeamDetailBox.KICK_OUT_TEAMMEMBER:    // 功能:按鈕「踢出團隊」
                Btn.btn.gameObject.SetActive(true);
                SetOnClick(Btn.btn, () =>
                {
                    // The network messages below carry nowTeamMember as it is at click time, so a
                    // later Display call changes the target of buttons already bound.
                    CClientSendMessage.SendTeamReamove(nowTeamMember);
                    Singleton<UIManager>.Instance.CloseTeamDialog();
                });
                SetText(Btn.lab1, Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_TeamMsgBtn, 6), false);
                break;
            case eTeamDetailBox.LEAVE_TEAM:    // 功能:按鈕「離開團隊」
                Btn.btn.gameObject.SetActive(true);
                SetOnClick(Btn.btn, () =>
                {
                    CClientSendMessage.SendTeamExit();
                    Singleton<UIManager>.Instance.CloseTeamDialog();
                });
                SetText(Btn.lab1, Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_TeamMsgBtn, 5), false);
                break;

            case eTeamDetailBox.TRANSLATE_TEAM_LEADER:    // 功能:按鈕「轉讓領隊」
                Btn.btn.gameObject.SetActive(true);
                SetOnClick(Btn.btn, () =>
                {
                    CClientSendMessage.SendTeamChangeLeader(nowTeamMember);
                    Singleton<UIManager>.Instance.CloseTeamDialog();
                });
                SetText(Btn.lab1, Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_TeamMsgBtn, 7), false);
                break;
            // This case binds a click but sets no label, so the button keeps whatever text lab1
            // already had.
            case eTeamDetailBox.PM:    // 功能:按鈕「密訊」
                SetOnClick(Btn.btn, () =>
                {
                    Singleton<UIManager>.Instance.CloseTeamDialog();
                });
                break;
            case eTeamDetailBox.BLOCK:    // 功能:按鈕「封鎖」
                SetOnClick(Btn.btn, () =>
                {
                    Singleton<UIManager>.Instance.CloseTeamDialog();
                });
                SetText(Btn.lab1, Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_TeamMsgBtn, 8), false);
                break;
            case eTeamDetailBox.INVITE:    // 功能:按鈕「邀請」
                SetOnClick(Btn.btn, () =>
                {
                    CClientSendMessage.SendTeamInvite(nowTeamMember);
                    Singleton<UIManager>.Instance.CloseTeamDialog();
                });
                SetText(Btn.lab1, Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_TeamMsgBtn, 0), false);
                break;
            case eTeamDetailBox.ADD_FRIEND:    // 功能:按鈕「加好友」
                SetOnClick(Btn.btn, () =>
                {
                    Singleton<UIManager>.Instance.CloseTeamDialog();
                });
                SetText(Btn.lab1, Singleton<GameText>.Instance.GetText(Singleton<GameText>.Instance.Text_TeamMsgBtn, 1), false);
                break;
            case eTeamDetailBox.CONTROL:    // 功能:按鈕「控制」
                SetOnClick(Btn.btn, () =>
                {
                    // Sends the RoleID of nowHero with position pos_1; in the team-member overload
                    // that is the member's CaptainHero.
                    CClientSendMessage.SendHeroFightPos(nowHero.RoleID, e_type_fight_hero_pos.pos_1);
                    Singleton<UIManager>.Instance.CloseTeamDialog();
                });
                SetText(Btn.lab1, Singleton<GameText>.Instance.GetText(eGameText.Control), false);
                break;
            case eTeamDetailBox.BACK:    // 功能:按鈕「返回」
                SetOnClick(Btn.btn, () =>
                {
                    // Matches the background collider's handler: the collider is hidden before the
                    // close request.
                    UI_Collider.gameObject.SetActive(false);
                    Singleton<UIManager>.Instance.CloseTeamDialog();
                });
                SetText(Btn.lab1, Singleton<GameText>.Instance.GetText(eGameText.Back), false);
                break;

            case eTeamDetailBox.NULL:    // 功能:按鈕「空白(無)」
                Btn.btn.gameObject.SetActive(false);
                break;

        }
    }

    /// <summary>
    /// For a captain, only the middle slot of the three-button row is used and both outer slots are
    /// hidden by NULL. For a non-captain, both slots of the two-button row are filled. In gamepad
    /// guide mode, Cancel is tied to the BACK button and Enter to CONTROL; otherwise the first slot
    /// becomes HERO_INFO and there is no key binding.
    /// </summary>
    void SetMyTeamMemberInfoByType(bool _isCaptain)
    {
        if (_isCaptain)
        {
            // Groups are toggled before SetBtnAction because NULL hides a slot; toggling
            // afterwards would show hidden slots again.
            SetStateThisGroupBtn(Btn_X2, false);
            SetStateThisGroupBtn(Btn_X3, true);
            SetBtnAction(Btn_X3[0], eTeamDetailBox.NULL);
            if (SettingManager.IsGamepadGuide)
            {
                // The collider stored with the input is the same button the key-code hint is drawn
                // on, so a key press and a tap share one target.
                w2InputBtn1 = new W2UIInput();
                w2InputBtn1.w2Input = new InputHendlerCancel();
                w2InputBtn1.collider = Btn_X3[1].btn;
                SetBtnAction(Btn_X3[1], eTeamDetailBox.BACK, w2InputBtn1.w2Input);
            }
            else
            {
                SetBtnAction(Btn_X3[1], eTeamDetailBox.HERO_INFO);
            }
            SetBtnAction(Btn_X3[2], eTeamDetailBox.NULL);
        }
        else
        {
            SetStateThisGroupBtn(Btn_X2, true);
            SetStateThisGroupBtn(Btn_X3, false);
            if (SettingManager.IsGamepadGuide)
            {
                w2InputBtn1 = new W2UIInput();
                w2InputBtn1.w2Input = new InputHendlerEnter();
                w2InputBtn1.collider = Btn_X2[0].btn;
                w2InputBtn2 = new W2UIInput();
                w2InputBtn2.w2Input = new InputHendlerCancel();
                w2InputBtn2.collider = Btn_X2[1].btn;

                SetBtnAction(Btn_X2[0], eTeamDetailBox.CONTROL, w2InputBtn1.w2Input);
                SetBtnAction(Btn_X2[1], eTeamDetailBox.BACK, w2InputBtn2.w2Input);
            }
            else
            {
                SetBtnAction(Btn_X2[0], eTeamDetailBox.HERO_INFO);
                SetBtnAction(Btn_X2[1], eTeamDetailBox.CONTROL);
            }
        }

    }

    /// <summary>
    /// Chooses the layout from nowType: a leader looking at themselves gets two buttons, and a
    /// leader looking at another member gets hero info, kick, transfer leadership and a messenger
    /// button. Looking at another member as a plain member gives a middle hero-info button plus the
    /// messenger. Looking at oneself as a member gives only the middle hero-info button. Types not
    /// listed leave the buttons as the previous display set them.
    /// </summary>
    void SetTeamMemberInfoByType()
    {
        if (nowType == UIManager.eTeamDialogType.CLICK_SELF_AND_ISLEADER)                   // 功能:自己-自己是隊長
        {
            SetStateThisGroupBtn(Btn_X2, true);
            SetStateThisGroupBtn(Btn_X3, false);
            BTN_Messenger.btn.gameObject.SetActive(false);

            SetBtnAction(Btn_X2[0], eTeamDetailBox.HERO_INFO);
            SetBtnAction(Btn_X2[1], eTeamDetailBox.LEAVE_TEAM);
        }
        else if (nowType == UIManager.eTeamDialogType.CLICK_OTHER_AND_ISLEADER)             // 功能:別人-自己是隊長
        {
            BTN_Messenger.btn.gameObject.SetActive(true);
            SetStateThisGroupBtn(Btn_X2, false);
            SetStateThisGroupBtn(Btn_X3, true);

            SetBtnAction(Btn_X3[0], eTeamDetailBox.HERO_INFO);
            SetBtnAction(Btn_X3[1], eTeamDetailBox.KICK_OUT_TEAMMEMBER);
            SetBtnAction(Btn_X3[2], eTeamDetailBox.TRANSLATE_TEAM_LEADER);
            SetBtnAction(BTN_Messenger, eTeamDetailBox.PM);
        }
        else if (nowType == UIManager.eTeamDialogType.CLECIK_OTHER_AND_ISMEMBER)            // 功能:別人-自己是隊員
        {
            BTN_Messenger.btn.gameObject.SetActive(true);
            SetStateThisGroupBtn(Btn_X2, false);
            SetStateThisGroupBtn(Btn_X3, true);

            SetBtnAction(Btn_X3[0], eTeamDetailBox.NULL);
            SetBtnAction(Btn_X3[1], eTeamDetailBox.HERO_INFO);
            SetBtnAction(Btn_X3[2], eTeamDetailBox.NULL);
            SetBtnAction(BTN_Messenger, eTeamDetailBox.PM);

        }
        else if (nowType == UIManager.eTeamDialogType.CLICK_SELF_AND_ISMEMEBER)             // 功能:自己-自己是隊員
        {
            BTN_Messenger.btn.gameObject.SetActive(false);
            SetStateThisGroupBtn(Btn_X2, false);
            SetStateThisGroupBtn(Btn_X3, true);

            SetBtnAction(Btn_X3[0], eTeamDetailBox.NULL);
            SetBtnAction(Btn_X3[1], eTeamDetailBox.HERO_INFO);
            SetBtnAction(Btn_X3[2], eTeamDetailBox.NULL);

        }
        else if (nowType == UIManager.eTeamDialogType.AROUND_CLICK)
        {
            bool flagA = false;
            // Both conditions must hold to take the leader branch: the leader ID equals the
            // player's own guild GlobalID, and the team list has fewer than 20 entries. A full
            // team, such as one with 20 entries, falls through to the non-leader branches below.
            if (SceneCity.scene_city.UI_GetTeamLeaderID() == GameWorld.MyGuild.GlobalID  &&               // 自己是隊長
                SceneCity.scene_city.UI_GetMyTeamList().Count < 20)     // 隊伍沒爆
            {
                if (flagA)  // 有封鎖
                {
                    if (nowTeamMember.IsTeam)   // 隊友
                    {
                        BTN_Messenger.btn.gameObject.SetActive(false);
                        SetStateThisGroupBtn(Btn_X2, false);
                        SetStateThisGroupBtn(Btn_X3, false);
                    }
                    else
                    {
                        BTN_Messenger.btn.gameObject.SetActive(false);
                        SetStateThisGroupBtn(Btn_X2, false);
                        SetStateThisGroupBtn(Btn_X3, true);

                        SetBtnAction(Btn_X3[0], eTeamDetailBox.NULL);
                        SetBtnAction(Btn_X3[1], eTeamDetailBox.INVITE);
                        SetBtnAction(Btn_X3[2], eTeamDetailBox.NULL);
                    }
                }
                else
                {
                    BTN_Messenger.btn.gameObject.SetActive(false);
                    // IsTeam picks the row: a teammate gets block and add friend in the two-button
                    // row, and anyone else also gets an invite in the middle of the three-button
                    // row.
                    if (nowTeamMember.IsTeam)    // 隊友
                    {
                        SetStateThisGroupBtn(Btn_X2, true);
                        SetStateThisGroupBtn(Btn_X3, false);

                        SetBtnAction(Btn_X2[0], eTeamDetailBox.BLOCK);
                        SetBtnAction(Btn_X2[1], eTeamDetailBox.ADD_FRIEND);
                    }
                    else // 非隊友
                    {
                        SetStateThisGroupBtn(Btn_X2, false);
                        SetStateThisGroupBtn(Btn_X3, true);

                        SetBtnAction(Btn_X3[0], eTeamDetailBox.BLOCK);
                        SetBtnAction(Btn_X3[1], eTeamDetailBox.INVITE);
                        SetBtnAction(Btn_X3[2], eTeamDetailBox.ADD_FRIEND);
                    }
                }
            }
            else if (flagA)    // 自己不是隊長，有封鎖
            {
                BTN_Messenger.btn.gameObject.SetActive(false);
                SetStateThisGroupBtn(Btn_X2, false);
                SetStateThisGroupBtn(Btn_X3, false);

            }
            else   // 自己不是隊長，無封鎖
            {
                BTN_Messenger.btn.gameObject.SetActive(false);
                SetStateThisGroupBtn(Btn_X2, true);
                SetStateThisGroupBtn(Btn_X3, false);

                SetBtnAction(Btn_X2[0], eTeamDetailBox.BLOCK);
                SetBtnAction(Btn_X2[1], eTeamDetailBox.ADD_FRIEND);
            }
        }
    }

    /// <summary>
    /// Sets every button in the array to one active state; an empty array changes nothing, and a
    /// null array or a null btn entry throws.
    /// </summary>
    void SetStateThisGroupBtn(UIBtnWithEnumLabHandle[] _tempBtns, bool _state)
    {
        foreach (var item in _tempBtns)
        {
            item.btn.gameObject.SetActive(_state);
        }
    }

    /// <summary>
    /// Polls the first binding before the second and returns right after any SendMessage, so at
    /// most one binding fires per frame. If both keys are down in the same frame, the first binding
    /// wins.
    /// </summary>
    void Update()
    {
        if (w2InputBtn1 != null)
        if (w2InputBtn1.w2Input != null)
        {
            if (w2InputBtn1.w2Input.KeyDown())
            {
                w2InputBtn1.SendMessage();
                return;
            }
        }

        if (w2InputBtn2 != null)
            if (w2InputBtn2.w2Input != null)
            {
                if (w2InputBtn2.w2Input.KeyDown())
                {
                    w2InputBtn2.SendMessage();
                    return;
                }
            }
    }
}
