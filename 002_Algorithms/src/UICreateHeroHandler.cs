/*
 * Drives the hero-creation screen. It loads the creatable heroes, binds one to each button, fills
 * three label groups with names, shows the selected hero in the info panel, and sends the
 * create-role request. Selection comes from button clicks or from the move keys polled in Update;
 * both paths end in OnClickSelectHero, which records mCurPart and shows the hero. Enter, or the
 * info panel's OK button, sends the chosen hero's id. CreateRoleResult, subscribed in Awake and
 * removed in OnDestroy, then calls MsgHandler.doLoginGameServer.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UICreateHeroHandler : UIHandler {
    public enum eKeyCode {
        UP,
        DOWN,
    }

    public UICreateHeroInfoHandler hHeroInfo;
    public List<BoxCollider> btnList = new List<BoxCollider>();
    public List<UILabel> labHeroName1 = new List<UILabel>();
    public List<UILabel> labHeroName2 = new List<UILabel>();
    public List<UILabel> labHeroName3 = new List<UILabel>();
    public Action<ePart, HeroCreateData> onClickSelectHero;

    /// <summary>
    /// Starts at the enum's zero value, matching the first button that Start switches on.
    /// </summary>
    private ePart mCurPart;
    private InputHendlerMoveForward mInputHendlerMoveForward= new InputHendlerMoveForward();
    private InputHendlerMoveBack mInputHendlerMoveBack = new InputHendlerMoveBack();
    private InputHendlerEnter mInputHendlerEnter = new InputHendlerEnter();

    private Dictionary<ePart, HeroCreateData> mHeroData = new Dictionary<ePart, HeroCreateData>();

    void Awake() {
        Singleton<MsgHandler>.Instance.CreateRoleResult += OnCreateRoleResult;
    }

    void Start() {
        // The method group binds to the HeroCreateData overload, which receives the info panel's
        // cached hero at click time.
        hHeroInfo.OnClickDelegate = OnClickCreateHero;
        SetKeyCodeUI(mInputHendlerEnter, hHeroInfo.goBtnOkKeyCode, hHeroInfo.labBtnOkKeyCode);
        SetSelectHeroBtn();
        if (btnList.Count > 0) {
            UIToggle toggle = btnList[0].GetComponent<UIToggle>();
            toggle.value = true;
        }
    }
    void OnDestroy() {
        Singleton<MsgHandler>.Instance.CreateRoleResult -= OnCreateRoleResult;
    }
    private void SetSelectHeroBtn() {
        HeroCreateData[] iHeroArray = HeroCreateData.GetHeroCreateList().ToArray();
        // All three label groups are blanked first, so a group with no hero behind it stays empty.
        DisplayText(labHeroName1, string.Empty);
        DisplayText(labHeroName2, string.Empty);
        DisplayText(labHeroName3, string.Empty);
        for (int i = 0; i < iHeroArray.Length; i++) {
            if (!btnList.ToArray().IsArrayOut(i)) {
                // These copies are made inside the loop so each click closure gets its own hero
                // and part; capturing i would leave every closure with the loop's final value.
                HeroCreateData _Hero = iHeroArray[i];  //取出內容
                ePart _Part = (ePart)i;
                mHeroData.Add(_Part, _Hero);
                SetOnClick(btnList[i], () => {
                    OnClickSelectHero(_Part, _Hero);
                });
            }
            // Only the first three heroes get a name label, and the first is also shown in the
            // info panel as the starting selection.
            switch (i) {
            case 0:
                DisplayText(labHeroName1, iHeroArray[i].HeroName);
                hHeroInfo.Display(iHeroArray[i]);
                break;
            case 1:
                DisplayText(labHeroName2, iHeroArray[i].HeroName);
                break;
            case 2:
                DisplayText(labHeroName3, iHeroArray[i].HeroName);
                break;
            }
        }
    }

    private void DisplayText(List<UILabel> iLabList, string iText) {
        for (int i = 0; i < iLabList.Count; i++) {
            SetText(iLabList[i], iText);
        }
    }

    private void OnClickSelectHero(ePart iPart, HeroCreateData iHero) {
        mCurPart = iPart;
        hHeroInfo.Display(iHero);
        if (onClickSelectHero != null)
            onClickSelectHero(iPart, iHero);
    }

    private void OnClickCreateHero(HeroCreateData iHero) {
        if (iHero == null)
            return;
        CClientSendMessage.SendCreateRole((uint)iHero.HeroId);
    }

    private void OnClickCreateHero() {
        HeroCreateData iHero = hHeroInfo.CacheHero;
        if (iHero == null)
            return;
        CClientSendMessage.SendCreateRole((uint)iHero.HeroId);
    }

    private void OnCreateRoleResult() {
        MsgHandler.doLoginGameServer();
    }

    // 鍵盤上下切換角色
    private void OnClickDownUpArrow(eKeyCode iKeyCode) {
        // Example: from part 1, UP gives 2 and DOWN gives 0. From part 2, UP clamps back to 2,
        // equals mCurPart, and returns without changing anything.
        int resultPart = (int)mCurPart;
        if (iKeyCode == eKeyCode.UP) {
            resultPart += 1;
        } else {
            resultPart -= 1;
        }
        resultPart = Mathf.Clamp(resultPart, 0, 2);

        ePart iPart = (ePart)resultPart;
        if (mCurPart == iPart)
            return;

        // Turns the target button's toggle on so the buttons match the keyboard choice, then
        // follows the same path as a click.
        UIToggle toggle = btnList[resultPart].GetComponent<UIToggle>();
        toggle.value = true;
        OnClickSelectHero(iPart, mHeroData[iPart]);
    }

    private void Update() {
        // Only one key is handled per frame, checked in the order forward, back, enter.
        if (mInputHendlerMoveForward.KeyDown()) {
            OnClickDownUpArrow(eKeyCode.UP);
        }else if (mInputHendlerMoveBack.KeyDown()) {
            OnClickDownUpArrow(eKeyCode.DOWN);
        }else if (mInputHendlerEnter.KeyDown()) {
            OnClickCreateHero();
        }
    }
}
