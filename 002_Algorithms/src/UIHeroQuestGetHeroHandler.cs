/*
 * Shows the heroes a quest search returned, one at a time, with name, story, grade, godhood and a
 * loaded model in goTargetHero. The quest handler passes in a list through Display(list). The Pre
 * and Next buttons then step a wrapping index through that list, redrawing the main hero and the
 * two neighbour previews. In fixed-recruit mode it instead shows the single hero cached in
 * GameWorld and keeps the navigation widgets hidden. In that mode DoStart must run before
 * UpdateAll, because UpdateAll reads the curHero that DoStart sets.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class UIHeroQuestGetHeroHandler : UIHandler
{
    public BoxCollider btnClose;

    public GameObject goTargetHero;

    public BoxCollider btnNext;
    public GameObject panelNextHero;
    public UISprite sprNextIcon;
    public UISprite sprNextValue;
    public UISprite sprNextActive;

    public BoxCollider btnPre;
    public GameObject panelPreHero;
    public UISprite sprPreIcon;
    public UISprite sprPreValue;
    public UISprite sprPreActive;

    public GameObject panelContinue;
    public BoxCollider btnContinue;
    public UILabel labContinue;

    public UISprite sprMoney;
    public UILabel labMoney;

    public BoxCollider btnSee;
    public UILabel labHeroInfo;
    public UILabel labHeroName;
    public UISprite sprGodhood;
    public UILabel labGodhood;
    public UISprite sprEvaluate;

    /// <summary>
    /// Hero on screen, set by Display(GameHero) or, in fixed-recruit mode, by DoStart from
    /// GameWorld.gUICacheHero.
    /// </summary>
    GameHero curHero;
    /// <summary>
    /// Set by Display(list). CurIndex, PreIndex and NextIndex all read its Count, so it must be set
    /// before any of them is used.
    /// </summary>
    List<GameHero> curHeroList;
    int mCurIndex;

    public override void CheckUIObject()
    {
        if (!btnClose) LogNullField("btnClose");
        if (!goTargetHero) LogNullField("goTargetHero");

        if (!btnNext) LogNullField("btnNext");
        if (!panelNextHero) LogNullField("panelNextHero");
        if (!sprNextIcon) LogNullField("sprNextIcon");
        if (!sprNextValue) LogNullField("sprNextValue");

        if (!btnPre) LogNullField("btnPre");
        if (!panelPreHero) LogNullField("panelPreHero");
        if (!sprPreIcon) LogNullField("sprPreIcon");
        if (!sprPreValue) LogNullField("sprPreValue");

        if (!panelContinue) LogNullField("panelContinue");
        if (!btnContinue) LogNullField("btnContinue");
        if (!labContinue) LogNullField("labContinue");

        if (!btnSee) LogNullField("btnSee");

        if (!labHeroInfo) LogNullField("labHeroInfo");
        if (!labHeroName) LogNullField("labHeroName");
        if (!sprEvaluate) LogNullField("sprEvaluate");

    }

    public Action OnClickCloseDelegate { set { SetOnClick(btnClose, value); } }
    public Action OnClickContinueDelegate { set { SetOnClick(btnContinue, value); } }

    /// <summary>
    /// Wraps around at both ends. With 3 heroes, setting -1 stores 2 and setting 3 stores 0, so Pre
    /// on the first hero shows the last one.
    /// </summary>
    int CurIndex
    {
        get { return mCurIndex; }
        set
        {
            if (value < 0)
                mCurIndex = curHeroList.Count - 1;
            else if (value > curHeroList.Count - 1)
                mCurIndex = 0;
            else
                mCurIndex = value;
        }
    }
    /// <summary>
    /// Clamps rather than wraps. With CurIndex 0 it returns 0, so the previous preview then shows
    /// the current hero itself.
    /// </summary>
    int PreIndex
    {
        get
        {
            int tTempIndex = CurIndex - 1;
            if (tTempIndex < 0)
                tTempIndex = 0;
            return tTempIndex;
        }
    }
    /// <summary>
    /// Clamps to the last index. With 3 heroes and CurIndex 2 it returns 2, which is the current
    /// hero again.
    /// </summary>
    int NextIndex
    {
        get
        {
            int tTempIndex = CurIndex + 1;
            if (tTempIndex > curHeroList.Count - 1)
                tTempIndex = curHeroList.Count - 1;
            return tTempIndex;
        }
    }

    /// <summary>
    /// In fixed-recruit mode these handlers are not set here. DoStart wires See and Close itself
    /// and hides Pre and Next.
    /// </summary>
    void Start()
    {
        if (GameWorld.gUISubType != GameWorld.UISubType.HeroQuest_FromFixRecruit)
        {
            UIEventListener.Get(btnSee.gameObject).onClick = OnClickSee;
            SetOnClick(btnPre, OnClickPre);
            SetOnClick(btnNext, OnClickNext);
        }
    }

    public void DoStart()
    {
        if (GameWorld.gUISubType == GameWorld.UISubType.HeroQuest_FromFixRecruit)
        {
            if (GameWorld.gUICacheHero == null)
                Debug.LogError("英雄招募成功数据出错");
            curHero = GameWorld.gUICacheHero;

            UIEventListener.Get(btnClose.gameObject).onClick = OnClickClose;
            UIEventListener.Get(btnSee.gameObject).onClick = OnClickSee;
            btnNext.gameObject.SetActive(false);
            panelNextHero.gameObject.SetActive(false);
            btnPre.gameObject.SetActive(false);
            panelPreHero.gameObject.SetActive(false);
            panelContinue.gameObject.SetActive(false);
        }
    }
    public void DoUpdate()
    {

    }
    public void DoDestroy()
    {

    }

    /// <summary>
    /// Acts only in fixed-recruit mode, drawing the curHero set by DoStart. It leaves out the
    /// godhood fields that Display(GameHero) also sets. In search mode, Display does this work
    /// instead.
    /// </summary>
    public void UpdateAll()
    {
        if (GameWorld.gUISubType == GameWorld.UISubType.HeroQuest_FromFixRecruit)
        {
            SetText(labHeroName, curHero.GetName(), false);
            SetText(labHeroInfo, curHero.GetStory(), false);

            SetTexture(sprEvaluate,
                 curHero.GetGradeSpriteID());



            UpdateGameObject(curHero.GetModelID(), goTargetHero, OnUpdateHeroModelFinish);
        }
    }
    /// <summary>
    /// The list needs at least one hero, because index 0 is read at once. CurIndex is reset to 0 on
    /// every call, so a position from an earlier list does not carry over.
    /// </summary>
    public void Display(List<GameHero> iHeroList)
    {
        curHeroList = iHeroList;
        CurIndex = 0;
        Display(iHeroList[CurIndex]);
        EnablePreNextBtn();
        gameObject.SetActive(true);
    }
    void Display(GameHero iHero)
    {
        curHero = iHero;

        SetText(labHeroName, curHero.GetName(), false);
        SetText(labHeroInfo, curHero.GetStory(), false);

        SetTexture(sprEvaluate,
            curHero.GetGradeSpriteID());

        UpdateGameObject(curHero.GetModelID(), goTargetHero, OnUpdateHeroModelFinish);

        SetText(labGodhood, curHero.GetGodhoodName(), false);
        SetTexture(sprGodhood, curHero.GetGodhoodIcon());
    }

    /// <summary>
    /// With no list or a single hero there is nothing to step to, so both buttons and both preview
    /// panels are hidden. Otherwise they are shown and the previews are filled.
    /// </summary>
    void EnablePreNextBtn()
    {
        if (curHeroList == null ||
           curHeroList.Count <= 1)
        {
            btnNext.gameObject.SetActive(false);
            panelNextHero.gameObject.SetActive(false);
            btnPre.gameObject.SetActive(false);
            panelPreHero.gameObject.SetActive(false);
        }
        else
        {


            btnNext.gameObject.SetActive(true);
            panelNextHero.gameObject.SetActive(true);
            btnPre.gameObject.SetActive(true);
            panelPreHero.gameObject.SetActive(true);

            DisplayPreNextBtn();
        }
    }

    /// <summary>
    /// Sets each neighbour's icon and tints its value and active sprites with that hero's grade
    /// colour. Whether the buttons are shown is left to EnablePreNextBtn.
    /// </summary>
    void DisplayPreNextBtn()
    {
        GameHero tTempHero;

        tTempHero = curHeroList[PreIndex];
        SetTexture(sprPreIcon, tTempHero.GetIcon());
        sprPreValue.color = tTempHero.GetGradeSpriteColor();
        sprPreActive.color = tTempHero.GetGradeSpriteColor();

        tTempHero = curHeroList[NextIndex];
        SetTexture(sprNextIcon, tTempHero.GetIcon());
        sprNextValue.color = tTempHero.GetGradeSpriteColor();
        sprNextActive.color = tTempHero.GetGradeSpriteColor();
    }


    void OnUpdateHeroModelFinish(GameObject iGameObject)
    {
        // goTargetHero is passed by ref so the shared helper can replace the field with the loaded
        // model.
        OnUpdateGameObjectFinish(ref goTargetHero, iGameObject, string.Empty);
    }

    void OnClickClose(GameObject go)
    {
        GameWorld.DestroyUICacheHero();
        BackToPreView();
    }

    /// <summary>
    /// Like OnClickClose, this drops the cached hero in GameWorld before leaving. It also sets the
    /// subtype so that the hero list view is entered as coming from the quest.
    /// </summary>
    void OnClickSee(GameObject go)
    {
        GameWorld.DestroyUICacheHero();
        GameWorld.gUISubType = GameWorld.UISubType.HeroList_FromQuest;
        SwitchView(eUIView.HeroList);
    }


    public void DisplayCost(e_type_money iEMoney, int iCost)
    {
        DisplayMoneyMini(sprMoney, iEMoney);
        SetText(labMoney, eGameText.NEGATIVE, iCost);
    }

    /// <summary>
    /// CurIndex must move first, because Display and the previews read it and its neighbours.
    /// </summary>
    void OnClickPre()
    {
        --CurIndex;
        Display(curHeroList[CurIndex]);
        DisplayPreNextBtn();
    }

    void OnClickNext()
    {
        ++CurIndex;
        Display(curHeroList[CurIndex]);
        DisplayPreNextBtn();
    }

    public void Disable()
    {
        goTargetHero.SetActive(false);
        gameObject.SetActive(false);
    }
}
