/*
 * Shows a reward screen whose icons are laid out by UIRewardIconGridHandle. The serialized mode
 * decides what closing does. In None, the background button just disables this view. In Battle, it
 * reads rewards from the BattleResult singleton, fills the grid, and routes closing to hero
 * upgrade, the new-hero view or home. Display fills the grid from passed-in values in either mode,
 * and each frame an Enter key press is forwarded to the close button as a click.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("UIHandler/主畫面/UIRewardHandler (獎勵品)")]
public class UIRewardHandler : UIHandler {

    public enum eMode
    {
        /// <summary>
        /// 無指定固定進入方式
        /// </summary>
        None,

        /// <summary>
        /// 通過戰鬥進入
        /// </summary>
        Battle,
    }

    #region Serialize Field

    /// <summary>
    /// 使用模式 (進入方式)
    /// </summary>
    [SerializeField]
    public eMode mode;

    /// <summary>
    /// 背景點擊關閉按鈕 (離開介面)
    /// </summary>
    [SerializeField]
    public Collider btnClose;

    /// <summary>
    /// 關閉介面鍵盤按鍵 父物件
    /// </summary>
    [SerializeField]
    public GameObject goBtnCloseKeyCode;

    /// <summary>
    /// 關閉介面鍵盤按鍵 Label
    /// </summary>
    [SerializeField]
    public UILabel labBtnCloseKeyCode;
    
    #endregion Serialize Field

    #region Private Field
    #endregion Private Field

    #region Separate Handle

    /// <summary>
    /// 圖像網格處理
    /// </summary>
    public UIRewardIconGridHandle handleGrid = new UIRewardIconGridHandle();
    #endregion Separate Handle

    /// <summary>
    /// 輸入Enter處理 (戰信鴿使用)
    /// </summary>
    private InputHendlerEnter mInputHendlerEnter = new InputHendlerEnter();

    /// <summary>
    /// CustodyCell runs in Awake, before DoStart or Display can fill the grid.
    /// </summary>
    void Awake()
    {
        this.handleGrid.CustodyCell();//圖像網格物件緩存處理
    }

    /// <summary>
    /// A true result from the base call ends here, skipping the mode wiring and the key label
    /// setup.
    /// </summary>
    protected override bool DoStart()
    {
        if (base.DoStart())
        {
            return true;
        }

        this.SwitchMode();

        #region button

        // Shows the Enter key on the close button's key label, matching the key that Update
        // listens for.
        this.SetKeyCodeUI(mInputHendlerEnter, this.goBtnCloseKeyCode, this.labBtnCloseKeyCode);

        #endregion button

        return false;
    }//protected override bool DoStart()
        
    /// <summary>
    /// 切換模式
    /// </summary>
    private void SwitchMode()
    {
        /// 依據模式參數使用按鈕
        switch (mode)
        {
            case eMode.None:
                /// 模式為：無指定 ＝＝＝
                this.SetOnClick(this.btnClose, this.Disable, eEventDelegateType.Delegate);
                break;
            case eMode.Battle:
                /// 模式為：戰鬥 ＝＝＝
                if (Singleton<BattleResult>.Instance.IsOpenHeroExpUI())
                {
                    // When the hero experience screen should open, closing goes there first;
                    // otherwise OnCloseByBattle picks the next view.
                    this.SetOnClick(this.btnClose,()=> { this.SwitchView(eUIView.HeroUpgrade); }, eEventDelegateType.Delegate);
                }
                else
                {
                    this.SetOnClick(this.btnClose, this.OnCloseByBattle, eEventDelegateType.Delegate);
                }
                var result = Singleton<BattleResult>.Instance;
                    
                // Money1, elite, manual and contribution are passed as 0 here; the other amounts
                // come from the battle result.
                this.handleGrid.Display(null, result.GetItemList(), 0, result.RewardMoney2, result.RewardMoney3,0, result.GuildExp, result.RoleExp, 0, 0);
                
                //如果是EverySDK，需畫出回顧鈕
                if(!SettingManager.IsTvUiMode && SettingManager.IsEverySdk)
                    Singleton<UIManager>.Instance.AddSubView<UIMovieReviewHandler>((int)eUIView.Movie_Preview, 1, null, this.gameObject, true);
                break;
        }
    }//void SwitchMode()
        
    #region Function public

    /// <summary>
    /// 顯示獎勵品，英雄 + 坐騎 + 道具 + 綠幣 + 水晶 + 金幣
    /// </summary>
    /// <param name="iHeroList"></param>
    /// <param name="iItemList"></param>
    /// <param name="iMoney1"></param>
    /// <param name="iMoney2"></param>
    /// <param name="iMoney3"></param>
    public void Display(List<GameHero> iHeroList, List<ActorItem> iItemList, int iMoney1, int iMoney2, int iMoney3, int iElite, int iGuildExp, int iHeroExp, int iManual, int iContribution)
    {
        // DoStart runs first so the close button is wired before the grid is filled; in battle
        // mode this grid call redraws the cells with the passed-in rewards.
        this.DoStart();
        this.handleGrid.Display(null, iItemList, iMoney1, iMoney2, iMoney3, iElite, iGuildExp, iHeroExp, iManual, iContribution);
        this.gameObject.SetActive(true);
    }
    #endregion Function public

    #region Function private

    /// <summary>
    /// 事件：戰鬥結束之後按下畫面
    /// </summary>
    private void OnCloseByBattle()
    {
        // A new AI gain leads to the stand-alone new hero view, otherwise to UIManager's home
        // view.
        if(Raid.IsNewAIGain)
        {
            SwitchView(eUIView.GetNewHero_StandAlone);
        }
        else
        {
            SwitchView(Singleton<UIManager>.Instance.HOME_VIEW);
        }
    }//private void OnCloseByBattle()
        
    /// <summary>
    /// 更新 (每 frame 更新一次：偵測戰信鴿的 Enter 按鈕用) ＝＝＝
    /// </summary>
    private void Update()
    {
        // Enter acts like a tap on the background, so it follows whatever action SwitchMode wired
        // to btnClose.
        if (this.mInputHendlerEnter.KeyDown())
        {
            this.btnClose.SendMessage("OnClick");
        }
    }

    #endregion Function private
}//class UIRewardHandler
