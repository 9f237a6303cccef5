/*
 * Drives the login screen: a press-any-key prompt, a main menu, an account form, a server picker
 * and a guild-creation dialog. DoStart subscribes to login and guild results and links the
 * sub-handles; OnDestroy removes the subscriptions. The account form's OK saves the credentials
 * and starts the platform login. The platform result then leads to guild creation, the guide state
 * or game-server login.
 */
using System;
using UnityEngine;
using static StateManager;

[AddComponentMenu("UIHandler/主畫面/UILoginHandler (登入)")]
public class UILoginHandler : UIHandler
{
    #region Const
    private const string mConnectingMsg = "Loading";
    #endregion

    #region Inspector
    public UILabel labConnecting;

    /// <summary>
    /// [Screen]点击任意键
    /// </summary>
    public Collider btnPushAnyKey;

    /// <summary>
    /// 显示点击任意键动画
    /// </summary>
    public UIAnimationGroup animPushAnyKey;

    /// <summary>
    /// Logo动画
    /// </summary>
    public UIAnimationGroup animLogo;
    #endregion

    #region Var
    private TweenInt mTweenConnecting;
    private InputHendlerAnykey mInputHendlerAnykey = new InputHendlerAnykey();
    #endregion

    #region Var：Handle
    // [MainMenu]
    public UILoginMainMenuHandle handleMainMenu = new UILoginMainMenuHandle();
    // [InputAccount]
    public UILoginInputAccountHandle handleInputAccount = new UILoginInputAccountHandle();
    // [CreatGuild]
    public UILoginCreatGuildHandle handleCreatGuild = new UILoginCreatGuildHandle();
    // [SelectServer]
    public UILoginSelectServerHandle handleSelectServer = new UILoginSelectServerHandle();
    #endregion

    protected override bool DoStart()
    {
        // When the base returns true, nothing is subscribed or wired and true is passed on;
        // otherwise setup runs and false is returned.
        if (base.DoStart())
        {
            return true;
        }

        // Notify
        Singleton<MsgHandler>.Instance.PlatformLoginResult += OnPlatformLoginResult;
        Singleton<MsgHandler>.Instance.GameLoginResult += OnGameLoginResult;
        Singleton<MsgHandler>.Instance.CreateSocietyResult += OnCreateGuildResult;

        // ServerGrid
        handleSelectServer.gridRange.CustodyCell();
        handleSelectServer.gridServer.CustodyCell();

        // Delegate
        SetOnClick(btnPushAnyKey, OnPushAnyKey, UIHandler.eEventDelegateType.Delegate);
        // MainMenu
        handleMainMenu.onClose = delegate ()
        {
            DisplayPushAnyKey(true);
        };
        handleMainMenu.onClickLoginMenu = DisplayInputAccount;
        // InputAccount
        handleInputAccount.onClose = handleMainMenu.Display;
        handleInputAccount.onOK = SendLogin;
        // CreatGuild
        handleCreatGuild.onClose = handleMainMenu.Display;
        handleCreatGuild.onOK = SendCreatGuild;

        Singleton<UIManager>.Instance.DisplayNotice(false);

        return false;
    }

    private void OnDestroy()
    {
        // Notify
        Singleton<MsgHandler>.Instance.PlatformLoginResult -= OnPlatformLoginResult;
        Singleton<MsgHandler>.Instance.GameLoginResult -= OnGameLoginResult;
        Singleton<MsgHandler>.Instance.CreateSocietyResult -= OnCreateGuildResult;
    }

    #region Function

    #region UI
    private void OnPushAnyKey()
    {
        // Ignored while a state transition is running.
        if (StateTransform.IsTransform)
            return;
        // In local mode no menu is shown. A saved record goes straight to game-server login;
        // otherwise the game moves to the guide state.
        if (SettingManager.Local)
        {
            if (Singleton<SaveLoad>.Instance.IsHasRecord())
                MsgHandler.doLoginGameServer();
            else
                Singleton<StateTransform>.Instance.TransformState(StateDefine.STATE_GUIDE, StateTransform.TransformType.FadeInOut);
            return;
        }
        handleMainMenu.Display();
        DisplayPushAnyKey(false);
    }

    /// <summary>
    /// Showing the prompt re-enables its collider; hiding leaves the collider as it is.
    /// animPushAnyKey and animLogo always play in opposite directions.
    /// </summary>
    private void DisplayPushAnyKey(bool iIsDisplay)
    {
        if (iIsDisplay)
            btnPushAnyKey.enabled = true;
        animPushAnyKey.Play(iIsDisplay);
        animLogo.Play(!iIsDisplay);
    }

    private void DisplayInputAccount()
    {
        // The main menu plays backwards as the account form opens. handleSelectServer.DoStart only
        // does its wiring the first time.
        handleMainMenu.anim.PlayReverse();
        handleInputAccount.Display();
        handleSelectServer.DoStart();
    }

    /// <summary>
    /// Starts or stops the looping dot animation; stopping also clears the label. btnPushAnyKey's
    /// enabled flag follows iIsDisplay.
    /// </summary>
    private void DisplayConnecting(bool iIsDisplay)
    {
        btnPushAnyKey.enabled = iIsDisplay;

        if (iIsDisplay)
        {
            tweenConnecting.PlayForward();
        }
        else
        {
            tweenConnecting.enabled = false;
            SetText(labConnecting, string.Empty, false);
        }
    }
    #endregion

    #region Send Session
    private void SendLogin(string iAccount, string iPassword)
    {
        // An empty account or password shows a message dialog and sends nothing.
        if (Utility.isNullText(iAccount))
        {
            DisplayMessageDialog("用户名不能为空！");
            return;
        }
        if (Utility.isNullText(iPassword))
        {
            DisplayMessageDialog("密码不能为空！");
            return;
        }

        DisplayConnecting(true);
        handleInputAccount.anim.Play(false);

        // The credentials are stored and saved before the platform request, so the account form
        // can read them back when it first opens.
        DataManager.UserName = iAccount;
        DataManager.Passward = iPassword;
        Singleton<DataManager>.Instance.SaveLoginData();
        MsgHandler.doLoginPlatformServer();
    }

    private void SendCreatGuild(string iName)
    {
        if (Utility.isNullText(iName))
        {
            DisplayMessageDialog("公会名不能为空！");
            return;
        }

        CClientSendMessage.SendCreateSociety(iName);
    }
    #endregion

    #region Receive
    /// <summary>
    /// Runs after the platform login. No guild opens the guild dialog, and a guild without a role
    /// goes to the guide state. Otherwise the connecting label shows again and the game-server
    /// login is sent.
    /// </summary>
    private void OnPlatformLoginResult()
    {
        DisplayConnecting(false);
        if (!Singleton<UserInfo>.Instance.isHasGuild)
        {
            handleCreatGuild.Display();
        }
        else if (!Singleton<UserInfo>.Instance.isHasRole)
        {
            Singleton<StateTransform>.Instance.TransformState(StateDefine.STATE_GUIDE, StateTransform.TransformType.FadeInOut);
        }
        else
        {
            DisplayConnecting(true);
            MsgHandler.doLoginGameServer();
        }
    }

    private void OnGameLoginResult()
    {
    }

    private void OnCreateGuildResult()
    {
        Singleton<StateTransform>.Instance.TransformState(StateDefine.STATE_GUIDE, StateTransform.TransformType.FadeInOut);
    }
    #endregion

    #endregion

    #region MonoBehaviour
    private void Update()
    {
        // Key presses are ignored while a minor view is open on the main view.
        if (Singleton<UIManager>.Instance.IsMinorOnMainView)
            return;

        // 點擊任意鍵
        if (animPushAnyKey.curForward && 
            !MonoSingleton<InputManager>.Instance.GetKeyDown(KeyCode.Escape) && 
            mInputHendlerAnykey.KeyDown())
            btnPushAnyKey.SendMessage("OnClick");
    }
    #endregion

    #region Property
    /// <summary>
    /// Created on first use on the connecting label's GameObject. It loops from 0 to 6 over one
    /// second, and each update rewrites the label with that many dots; a value of 3 shows
    /// "Loading...".
    /// </summary>
    private TweenInt tweenConnecting
        {
            get
            {
                if (mTweenConnecting == null)
                {
                    mTweenConnecting = Utility.AddComponent<TweenInt>(labConnecting.gameObject);
                    mTweenConnecting.from = 0;
                    mTweenConnecting.to = 6;
                    mTweenConnecting.duration = 1.0f;
                    mTweenConnecting.style = UITweener.Style.Loop;

                    mTweenConnecting.onUpdateEvent += delegate(float _iFactor, bool _iIsFinished)
                    {
                        string _dot = string.Empty;
                        for (int i = 0; i < mTweenConnecting.value; i++)
                            _dot += ".";
                        SetText(labConnecting, mConnectingMsg + _dot, false);
                    };
                }
                return mTweenConnecting;
            }
        }
    #endregion
}
