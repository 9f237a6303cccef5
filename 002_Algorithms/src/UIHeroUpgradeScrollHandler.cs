/*
 * Lists the post-battle experience cells, one per hero from BattleResult. Start binds closing to
 * the close button, the background and a key watched in Update, shows that key's hint, and fills
 * the list. Display clones hCell through UpdateChildCount, hands each cell its hero, then
 * repositions the grid and resets the scroll. Closing notifies BattleResult and then either opens
 * the new-hero view or returns to the previous view.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIHeroUpgradeScrollHandler : UIScrollViewHandler
{
    #region Custom Class
    #endregion

    #region Const
    #endregion

    #region Member Class
    #endregion

    #region Inspector Property
    public UIHeroUpgradeCellHandler hCell;
    public Collider btnBg;
    public Collider btnClose;
    public GameObject goBtnCloseKeyCode;
    public UILabel labBtnCloseKeyCode;
    #endregion

    #region  Member Attribute
    /// <summary>
    /// Polled every frame in Update; its key press triggers the same close path as the button.
    /// </summary>
    private InputHendlerEnter mInputHendlerEnter = new InputHendlerEnter();
    #endregion
    #region Mono Functions

    void Start()
    {
        SetKeyCodeUI(mInputHendlerEnter, goBtnCloseKeyCode, labBtnCloseKeyCode);
        SetOnClick(btnClose, OnClose, eEventDelegateType.Delegate);
        SetOnClick(btnBg, OnClose, eEventDelegateType.Delegate);

        List<GameHero> cacheList = Singleton<BattleResult>.Instance.GetHeroList();
        Display(cacheList);
    }
    #endregion

    #region Public Function
    public void Display(List<GameHero> iHeroList)
    {
        // A null result shows nothing. Otherwise cells are matched to heroes by index.
        UIHeroUpgradeCellHandler[] resultArray = UpdateChildCount<UIHeroUpgradeCellHandler>(grid, iHeroList.Count, hCell);
        if (resultArray == null)
            return;
        for (int i = 0; i < resultArray.Length; i++)
        {
            resultArray[i].Display(iHeroList[i]);
        }
        grid.repositionNow = true;
        scrollView.ResetPosition();
    }
    #endregion

    #region Private Function
    private void OnClose()
    {
        Singleton<BattleResult>.Instance.NotifyCloseHeroExpUI();
        // The new-hero view opens only while the battle state is active and Raid.IsNewAIGain is
        // set.
        if (Singleton<StateManager>.Instance.GetStateType() == StateManager.StateDefine.STATE_BATTLE &&
            Raid.IsNewAIGain)
        {
            SwitchView(eUIView.GetNewHero_StandAlone);
        }
        else
        {
            BackToPreView();
        }
    }
    void Update()
    {
        if (mInputHendlerEnter.KeyDown())
            btnClose.SendMessage("OnClick");
    }

    #endregion
}
