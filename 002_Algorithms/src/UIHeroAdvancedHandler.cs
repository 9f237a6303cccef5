/*
 * Shows the grade-advance panel for a hero: current and next grade, combat value, upgrade info, a
 * progress text and the hero's model. Confirm sends an upgrade request. When the HeroUpGradeResult
 * message arrives, the panel redraws from the cached hero. Display(GameHero) must run before the
 * confirm button or the result message can use mCacheHero.
 */
using UnityEngine;

public class UIHeroAdvancedHandler : UIHandler {

    public BoxCollider btnClose;
    public GameObject goHero;

    public UILabel labFightValue;

    public UISprite sprIconCur;
    public UISprite sprIconNext;

    public UISprite sprIconCurActive;
    public UISprite sprIconNextActive;

    public UILabel labGradeCur;
    public UILabel labGradeNext;

    public UILabel labInfo;
    public UILabel labInfoPlus;

    public UILabel labSprite;

    public BoxCollider btnConfirm;

    public event System.Action OnClickClose;

    private GameHero mCacheHero;

    // Use this for initialization
	void Start () {
        // Subscribes to HeroUpGradeResult; OnDestroy removes an equal delegate, since C# delegate
        // equality compares target and method.
        Singleton<MsgHandler>.Instance.HeroUpGradeResult += new MsgHandler.OnHeroUpGradeResult(OnAdvanceFinish);

        // Disable is added to OnClickClose before the delegate is handed to the close button, so
        // closing always hides the panel.
        OnClickClose += new System.Action(Disable);
        SetOnClick(btnClose, OnClickClose);
        SetOnClick(btnConfirm, new System.Action(OnClickConfirm));

        // The panel starts hidden until Display is called.
        Disable();
	}

    void OnDestroy()
    {
        Singleton<MsgHandler>.Instance.HeroUpGradeResult -= new MsgHandler.OnHeroUpGradeResult(OnAdvanceFinish);
    }

    public void Display(GameHero iHero)
    {
        // The icons and 3D model reload only when a different hero is given. Showing the same hero
        // again only refreshes the text.
        if (mCacheHero != iHero)
        {
            mCacheHero = iHero;


            SetTexture(sprIconCur, mCacheHero.GetIcon());
            // Both icons use the hero's own icon; the grade difference is shown through the active
            // sprites' colours below.
            SetTexture(sprIconNext, mCacheHero.GetIcon());

            UpdateGameObject(mCacheHero.GetModelID(), goHero, delegate(GameObject _GO)
            {
                OnUpdateGameObjectFinish(ref goHero, _GO);
            });
        }

        Display();
    }

    private void Display()
    {
        SetText(labFightValue, mCacheHero.GetCombatAmount());

        SetText(labGradeCur, mCacheHero.GetGradeText());
        SetText(labGradeNext, mCacheHero.GetNextGradeText());

        sprIconCurActive.color = mCacheHero.GetGradeSpriteColor();
        sprIconNextActive.color = mCacheHero.GetNextGradeColor();

        SetText(labInfo, mCacheHero.GetUpGradeInfo());
        SetText(labInfoPlus, string.Empty);

        SetText(labSprite, string.Format("{0}英灵{1}/{2}", mCacheHero.GetName(), mCacheHero.GetCurSprite(), mCacheHero.GetAdvanceSprite()));

        // The confirm button is hidden at max grade, so no further upgrade can be sent.
        btnConfirm.gameObject.SetActive(!mCacheHero.IsMaxGrade());

        gameObject.SetActive(true);
    }

    private void OnClickConfirm()
    {
        CClientSendMessage.SendHeroUpGrade(mCacheHero);
    }

    private void OnAdvanceFinish()
    {
        Display();
    }
}
