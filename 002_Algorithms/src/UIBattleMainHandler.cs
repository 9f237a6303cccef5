/*
 * Runs the in-battle HUD for the local player. Awake applies the settings-driven visibility and
 * subscribes to battle start and the Escape key. OnBattleStart links the main player's controls
 * through LinkPlayerUI, assigns getters and change handlers to the three tracked values, and fills
 * the teammate panels. After that, Update polls those values, handles the camera-switch keys and
 * redraws the countdown each frame. OnDestroy removes the handlers that Awake and LinkPlayerUI
 * added.
 */
using System;
using Gamepad;
using UnityEngine;

public class UIBattleMainHandler : UIHandler
{
    /// <summary>
    /// Boss HP is drawn as stacked bars of this many points each; OnEnemyHPChanged splits the total
    /// into full bars plus a remainder.
    /// </summary>
    private const int ONE_BAR_HP_COUNT = 10000;

    /// <summary>
    /// lowHPWarning is shown when the HP slider value is at or below this fraction of max HP.
    /// </summary>
    private const float PLAYER_LOW_HP_WARNING_PERCENT = 0.2f;

    #region Inspector
    /// <summary>
    /// Assigned in Awake, so it refers to the instance that woke most recently.
    /// </summary>
    public static UIBattleMainHandler uiBattleMainHandler = null;

    public UISlider bossHP;
    public UILabel bossHPCount;
    public UILabel battleTimerMinute;
    public UILabel battleTimerSceond;

    public UIButton skillButton1;
    public UIButton skillButton2;
    public UIButton skillButton3;

    /// <summary>
    /// The KeyCode objects on this line and the next two are visible only while
    /// SettingManager.IsGamepadGuide is on; Awake applies this once.
    /// </summary>
    public GameObject attackButton;            public GameObject attackButtonKeyCode;     public UILabel attackButtonKeyCodeText;
    public GameObject rollButton;              public GameObject rollButtonKeyCode;       public UILabel rollButtonKeyCodeText;
    public GameObject cmaeraChangeButton;      public UILabel cmaeraChangeIndexText;      public GameObject cmaeraChangeButtonKeyCode;     public UILabel cmaeraChangeButtonKeyCodeText;

    public UIBattleSkillHandler skillHandler1;
    public UIBattleSkillHandler skillHandler2;
    public UIBattleSkillHandler skillHandler3;

    public UISprite playerIcon;
    public UISprite playerFrame;
    public UISlider playerHP;
    public UISlider playerMP;
    public UILabel playerHPText;
    public UILabel playerMPText;
    public UITweener playerMPTween;
    public GameObject playerMPwarningText;

    public GameObject exitButton;

    public GameObject lowHPWarning;
    #endregion

    /// <summary>
    /// InitTeamMetaUI fills these in order with team members other than the main player; any
    /// handler left over is not touched.
    /// </summary>
    public UIBattleTeammateHandler[] teamMateHandler;

    public UITweener injureObject; //受傷
    public ShakeObject shakeObject; //晃動視角

    public UIAnalogStick analogStick;

    #region MainPlayer
    /// <summary>
    /// Set only by LinkPlayerUI. While it is null, Update returns at once, so nothing is polled
    /// before a battle links a player.
    /// </summary>
    MainPlayerController mPlayer;

    private GameActor mGameActor
    {
        get
        {
            return mPlayer == null ? null : mPlayer.gameActor;
        }
    }
    #endregion

    #region HP
    /// <summary>
    /// None of these values are polled until OnBattleStart assigns their getCurrentValue and
    /// valueChanged delegates.
    /// </summary>
    ChangedNotifyValue<int> currentHP = new ChangedNotifyValue<int>();
    ChangedNotifyValue<int> currentMP = new ChangedNotifyValue<int>();
    ChangedNotifyValue<int> enemyHP = new ChangedNotifyValue<int>();

    private int maxHP
    {
        get
        {
            return mGameActor == null ? 0 : mGameActor.MaxHP;
        }
    }

    private int maxMP
    {
        get
        {
            return mGameActor == null ? 0 : mGameActor.MaxMP;
        }
    }

	/// <summary>
	/// True once the last polled HP value is zero or negative.
	/// </summary>
	private bool isDeath
	{
		get
		{
		    return currentHP.value <= 0;
		}
	}
    #endregion

    #region Unity
    public override void CheckUIObject(){ }

    /// <summary>
    /// The exit button is hidden in TV UI mode, because Escape can open the same quit dialog
    /// through OnKeyEscape.
    /// </summary>
    public void Awake()
    {
        SetActive(exitButton, !SettingManager.IsTvUiMode);
        SetActive(attackButtonKeyCode, SettingManager.IsGamepadGuide);
        SetActive(rollButtonKeyCode, SettingManager.IsGamepadGuide);
        SetActive(cmaeraChangeButtonKeyCode, SettingManager.IsGamepadGuide);


        uiBattleMainHandler = this;

        GameWorld.GlobalBattleManager.battleStart += OnBattleStart;

        Singleton<UIManager>.Instance.onKeyEscape += OnKeyEscape;
    }

    /// <summary>
    /// GlobalBattleManager is checked because it can be null during teardown. The hurt handler is
    /// removed only if LinkPlayerUI ran.
    /// </summary>
    public void OnDestroy()
    {
        if (GameWorld.GlobalBattleManager != null)
        {
            GameWorld.GlobalBattleManager.battleStart -= OnBattleStart;
        }

        if (mPlayer != null)
        {
            mPlayer.actorHurt -= OnRoleHurt;
        }

        Singleton<UIManager>.Instance.onKeyEscape -= OnKeyEscape;
    }
    #endregion

    /// <summary>
    /// Runs on the battle manager's battleStart event. It must run before Update can do anything,
    /// because LinkPlayerUI is what sets mPlayer.
    /// </summary>
    private void OnBattleStart()
    {
        UIEventListener.Get(exitButton).onClick += (GameObject go) => { ShowQuitGameDialog(); };
        UIEventListener.Get(cmaeraChangeButton).onClick += (GameObject go) => { ChangeCameraSetting(); };

        if (playerMPwarningText != null)
		{
			playerMPwarningText.SetActive (false);
		}

        if (cmaeraChangeIndexText != null)
            cmaeraChangeIndexText.text = (GameWorld.GlobalBattleManager.currentUseCameraSetttingIndex + 1).ToString();

        MainPlayerController player = GameWorld.GlobalBattleManager.mainPlayer as MainPlayerController;

		bool blOK = LinkPlayerUI(player);

		// With no MainPlayerController the whole HUD is hidden and the value getters are never
		// assigned, so mPlayer stays null and Update keeps returning early.
		if (blOK == false)
		{
			this.gameObject.SetActive(false);
			return;
		}

        // If the actor is missing the getters report 0, and OnHPChanged and OnMPChanged treat 0 as
        // an empty bar.
        currentHP.getCurrentValue = () => { return mGameActor == null ? 0 : mGameActor.CurHP; };
        currentHP.valueChanged = OnHPChanged;

        currentMP.getCurrentValue = () => { return mGameActor == null ? 0 : mGameActor.CurMP; };
        currentMP.valueChanged = OnMPChanged;

        enemyHP.getCurrentValue = GetEnemyHP;
        enemyHP.valueChanged = OnEnemyHPChanged;
        
        // This runs after LinkPlayerUI so that mGameActor is set and InitTeamMetaUI can skip the
        // local player.
        InitTeamMetaUI();
    }


    /// <summary>
    /// The on-screen button, F1 and the gamepad left shoulder all use this method, so the displayed
    /// index stays in step with the active camera setting.
    /// </summary>
    private void ChangeCameraSetting()
    {
        if (GameWorld.GlobalBattleManager != null)
            GameWorld.GlobalBattleManager.UseNextCameraSetting();

        if (cmaeraChangeIndexText != null)
            cmaeraChangeIndexText.text = (GameWorld.GlobalBattleManager.currentUseCameraSetttingIndex + 1).ToString();
    }

    #region Ui

    /// <summary>
    /// Stops Escape from stacking a second quit dialog; it is reset when either dialog button is
    /// chosen.
    /// </summary>
    bool isShowQuitGameDialog = false;

    void ShowQuitGameDialog()
    {
        Action _yesCallFunction = () =>
        {
            // Confirming sends the leave message and fades the BGM out over 2 seconds.
            CClientSendMessage.SendBattleLeave();
            SoundManager.Instance.StopBGM(2f);

            isShowQuitGameDialog = false;
        };

        Action _noCallFunction = () =>
        {
            isShowQuitGameDialog = false;
        };

        isShowQuitGameDialog = true;
        Singleton<UIManager>.Instance.DisplayMessageDialog(eGameText.Msg_C_Ask_Quit, _yesCallFunction, _noCallFunction,
            eGameText.Msg_Btn_Confirm, eGameText.Msg_Btn_Cancel, _iInput1:new InputHendlerEnter(),_iInput2:new InputHendlerCancel());
    }

    #endregion

	#region TeamMeta

    /// <summary>
    /// index advances only when a panel is filled. For example, with actors [self, A, B] and one
    /// panel, self is skipped, A goes to panel 0, and the loop breaks when it reaches B.
    /// </summary>
    void InitTeamMetaUI()
    {
        int index = 0;

        if (teamMateHandler == null) return;

        GameActor[] actors = GameWorld.GlobalBattleManager.GetPlayerTeamMembers();

        foreach (GameActor actor in actors)
        {
            if (actor == mGameActor)
                continue;

            if (teamMateHandler.Length <= index)
                break;

            teamMateHandler[index].SetGameActor(actor);
            index++;
        }
    }

	#endregion

	/// <summary>
	/// Returns false when there is no controller and changes nothing in that case. Otherwise it
	/// binds the stick, the three skill slots, roll, attack, the portrait and the hurt event to
	/// this player.
	/// </summary>
	public bool LinkPlayerUI(MainPlayerController iPlayer )
    {
        if (iPlayer == null)
        {
            return false;
        }
        mPlayer = iPlayer;

        mPlayer.SetAxisInput(analogStick);

        // SetSkillData hides a slot that has no skill. The OnUseSkill lambdas pass the stick's
        // headShift, or zero without a stick. Their bool result decides whether the slot starts
        // its cooldown.
        skillHandler1.SetSkillData(mPlayer.GetSkillData(e_type_skill_usePos.pos_skill1));
        skillHandler1.OnUseSkill = (ActorSkill skillData) =>
        {
            Vector2 shift = analogStick == null ? Vector2.zero : analogStick.headShift;
            return mPlayer.UseSkill(e_type_skill_usePos.pos_skill1, shift, true);
        };
        skillHandler1.SetInputHendler(new InputHendlerSkill1());

        skillHandler2.SetSkillData(mPlayer.GetSkillData(e_type_skill_usePos.pos_skill2));
        skillHandler2.OnUseSkill = (ActorSkill skillData) => 
        {
            Vector2 shift = analogStick == null ? Vector2.zero : analogStick.headShift;
            return mPlayer.UseSkill(e_type_skill_usePos.pos_skill2, shift, true);
        };
        skillHandler2.SetInputHendler(new InputHendlerSkill2());

        skillHandler3.SetSkillData(mPlayer.GetSkillData(e_type_skill_usePos.pos_skill3));
        skillHandler3.OnUseSkill = (ActorSkill skillData) =>
        {
            Vector2 shift = analogStick == null ? Vector2.zero : analogStick.headShift;
            return mPlayer.UseSkill(e_type_skill_usePos.pos_skill3, shift, true);
        };
        skillHandler3.SetInputHendler(new InputHendlerSkill3());

        if (rollButton != null)
        {
            UIEventListener.Get(rollButton).onClick += (GameObject go) =>
            {
                // The roll direction is relative to the camera: forward is flattened onto XZ and
                // normalised, and (f.z, 0, -f.x) is its right-hand perpendicular. For example,
                // forward (0,0,1) gives right (1,0,0), so stick (0.5, 1) gives direction (0.5, 0,
                // 1). With no enabled stick the direction stays zero.
                Vector3 direction = Vector3.zero;
                if ( analogStick != null && analogStick.enableAnalogStick )
                {
                    Vector3 forward = Camera.main.transform.TransformDirection(Vector3.forward);
                    forward.y = 0;
                    forward = forward.normalized;
                    Vector3 right = new Vector3(forward.z, 0, -forward.x);
                    direction = analogStick.headShift.x * right + analogStick.headShift.y * forward;
                }
                mPlayer.Rolling(direction);
            };
        }

        if (attackButton != null)
        {
            UIEventListener.Get(attackButton).onClick += (GameObject go) =>
            {
                // Without an analog stick the click does nothing. With a disabled stick it calls
                // Attack(true); with an enabled stick it calls PlayerAttack.
                if ( analogStick != null )
                {
                    if (analogStick.enableAnalogStick == false)
                    {
                        mPlayer.Attack(true);
                    }
                    else
                    {
                        mPlayer.PlayerAttack();
                    }
                }
            };
        }

        // Only a GameHero has the portrait icon and grade-colour frame; any other actor leaves
        // them unchanged.
        if (mGameActor is GameHero)
        {
            SetTexture(playerIcon, ((GameHero)mGameActor).GetIcon());
            playerFrame.color = ((GameHero)mGameActor).GetNextGradeColor();
        }

        // Removed again in OnDestroy.
        mPlayer.actorHurt += OnRoleHurt;

        return true;
    }

    private void Update()
    {
        if (mPlayer == null)
        {
            return;
        }

        if (GameWorld.GlobalBattleManager == null)
        {
            return;
        }

        // F1 or the gamepad left shoulder cycles the camera setting, the same as the on-screen
        // button.
        if (MonoSingleton<InputManager>.Instance.GetKeyDown(KeyCode.F1) ||
            GamepadInput.GetGamepadKeyDown(GamepadKeyCode.LeftShoulder))
        {
            ChangeCameraSetting();
        }

		// Each tracked value is polled once per frame through its getCurrentValue delegate.
		currentHP.CheckCurrentValue ();
		currentMP.CheckCurrentValue ();
        enemyHP.CheckCurrentValue();

        // battleLeftTime fills the millisecond argument. For example, 125500 ms shows "2" and
        // ":05"; the seconds are zero-padded and the minutes are not.
        TimeSpan t = new TimeSpan(0,0,0,0,GameWorld.GlobalBattleManager.battleLeftTime);
        battleTimerMinute.text = t.Minutes.ToString();
        battleTimerSceond.text = ":" + t.Seconds.ToString("00");
    }


    /// <summary>
    /// Does nothing if the quit dialog is already open, so repeated Escape presses do not open a
    /// second dialog.
    /// </summary>
    private void OnKeyEscape()
    {
        if (isShowQuitGameDialog == false)
        {
            ShowQuitGameDialog();
        }
    }

    void OnRoleHurt()
    {
		// The tween is reset before it plays, so a hit during an earlier flash restarts it from
		// the beginning.
		injureObject.ResetToBeginning();
		injureObject.PlayForward ();
        shakeObject.CallShake();
    }

    /// <summary>
    /// Skips null objects, and calls SetActive only when the state actually changes.
    /// </summary>
    void SetGameObjectActive( GameObject iObject, bool iActive )
    {
        if(iObject == null)
        {
            return;
        }
        if( iObject.activeSelf != iActive )
        {
            iObject.SetActive( iActive );
        }
    }

    /// <summary>
    /// Negative HP is clamped to 0. At 0 both the bar and the warning are hidden. Otherwise, for
    /// example, 150 of 1000 gives 0.15, which is at or below 0.2, so the warning shows. The text
    /// always shows the clamped value.
    /// </summary>
    void OnHPChanged(int iNewValue)
    {
		int finalNewValue = Math.Max (0, iNewValue);

        if (finalNewValue == 0)
        {
            SetGameObjectActive(playerHP.gameObject, false);
            SetGameObjectActive(lowHPWarning, false);
        }
        else
        {
            SetGameObjectActive(playerHP.gameObject, true);
            playerHP.value = (float)finalNewValue / (float)maxHP;

            if (playerHP.value <= PLAYER_LOW_HP_WARNING_PERCENT)
            {
                SetGameObjectActive(lowHPWarning, true);
            }
            else
            {
                SetGameObjectActive(lowHPWarning, false);
            }
        }

        playerHPText.text = finalNewValue.ToString();

    }

    /// <summary>
    /// At 0 MP the bar hides and the warning starts; the tween's enabled flag stands in for
    /// "warning already on", so it is not restarted every frame. When MP comes back, the warning
    /// text is hidden and the tween disabled.
    /// </summary>
    void OnMPChanged(int iNewValue)
    {
		int finalNewValue = Math.Max (0, iNewValue);

        if (finalNewValue == 0)
        {
            SetGameObjectActive(playerMP.gameObject, false);
			if (playerMPTween.enabled == false) {
				playerMPwarningText.SetActive(true);
				playerMPTween.ResetToBeginning ();
				playerMPTween.Play (true);
			}
        }
        else
        {
            SetGameObjectActive(playerMP.gameObject, true);
            playerMP.value = (float)finalNewValue / (float)maxMP;
			if (playerMPTween.enabled)
			{
				playerMPwarningText.SetActive(false);
				playerMPTween.enabled = false;
			}
        }
        playerMPText.text = finalNewValue.ToString();

    }

    /// <summary>
    /// Integer division gives the full bars and the remainder fills the slider. For example, 25000
    /// gives label "2" and slider 0.5. 9000 hides the label and gives 0.9. An exact 20000 would
    /// give a remainder of 0, so the slider is forced to 1 to show a full top bar.
    /// </summary>
    void OnEnemyHPChanged(int iNewValue)
    {
        int bar = iNewValue / ONE_BAR_HP_COUNT;

        if (bar > 0)
        {
            if (!bossHPCount.gameObject.activeSelf)
            {
                bossHPCount.gameObject.SetActive(true);
            }

            bossHPCount.text = bar.ToString();
        }
        else
        {
            bossHPCount.gameObject.SetActive(false);
        }
        float newHP = iNewValue % ONE_BAR_HP_COUNT / (1f * ONE_BAR_HP_COUNT);

        if (newHP == 0f && bar > 0)
        {
            newHP = 1f;
        }

        bossHP.value = newHP;
    }

    /// <summary>
    /// Adds up only positive CurHP values, so dead enemies with negative HP do not lower the total.
    /// A null list gives 0.
    /// </summary>
    int GetEnemyHP()
    {
        System.Collections.Generic.List<GameActor> actors = GameWorld.GlobalBattleManager.GetEvemyTeamMembers();
        int totalHP = 0;
        if (actors != null)
        {
            for (int i = 0; i < actors.Count; i++)
            {
                GameActor actor = actors[i];
                if (actor.CurHP > 0)
                {
                    totalHP += actor.CurHP;
                }
            }

        }

        return totalHP;
    }
}
