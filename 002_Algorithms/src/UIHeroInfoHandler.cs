/*
 * Shows a hero's detail panel. Display keeps the hero it is given and reloads the model, name and
 * story only when a different hero is passed. Grade, sprite and experience bars, fight value,
 * skill icons and info text refresh on every call. DoStart links the skill group's switch callback
 * to the skill popup, makes both extend buttons hide that popup, and records the model parent's
 * rotation. UpdateHeroModel loads the model asynchronously; its callback restores that rotation
 * and applies any show-mode material, shader, animator and transform.
 */
using UnityEngine;

public class UIHeroInfoHandler : UIHandler
{
    private const float mSkillInfoShowTime = 3;

    public UILabel labName;

    public UILabel labGrade;
    public GameObject goHero;
    public UILabel labSpriteCur;
    public UILabel labSpriteMax;
    public UISlider barSprite;
    public UILabel labExpCur;
    public UILabel labExpMax;
    public UISlider barExp;
    public UILabel labFightValue;

    public UIHeroSkillGroupHandler handlerSkillGroup;

    public UILabel labInfo;
    private UITextFormat labInfoFormat;

    public UILabel labDescription;
    public UILabel labInfoExtend;
    private UITextFormat labInfoExtendFormat;

    public BoxCollider btnExtend;
    public BoxCollider btnExtendClose;
    public UIScrollView scrollView;
    public Collider scrollViewCollider;

    public UIHeroSkillInfoHandler UISkillHandler;

    private float mSkillInfoOverTime;
    private GameHero mCacheHero;
    /// <summary>
    /// Taken once in DoStart, before any model loads, and written back to the model's parent each
    /// time a new model finishes loading.
    /// </summary>
    private Vector3 mHeroAngle;

    protected override void ExtendUI()
    {
        labInfoFormat = labInfo.GetComponent<UITextFormat>();
        labInfoExtendFormat = labInfoExtend.GetComponent<UITextFormat>();
    }

    protected override bool DoStart()
    {
        // A true result from base.DoStart returns at once and skips the wiring below; Display
        // calls DoStart every time it shows a hero.
        if (base.DoStart())
        {
            return true;
        }

        mHeroAngle = goHero.transform.parent.transform.localEulerAngles;
        handlerSkillGroup.OnSwitch = OnClickSkillIcon;
        // Both the extend and close buttons only hide the skill popup.
        SetOnClick(btnExtend, () =>
        {
            UISkillHandler.gameObject.SetActive(false);
        });
        SetOnClick(btnExtendClose, () =>
        {
            UISkillHandler.gameObject.SetActive(false);
        });
        UISkillHandler.gameObject.SetActive(false);

        return false;
    }

    void Update()
    {
    }

    public void Display(GameHero iHero)
    {
        DoStart();
        if (IsNull(iHero))
        {
            return;
        }

        // A reference comparison, so showing the same hero again skips the model reload but still
        // refreshes the stats below.
        if (mCacheHero != iHero)
        {
            mCacheHero = iHero;
            UpdateHeroModel();
            SetText(labName, mCacheHero.GetName());
            SetText(labDescription, mCacheHero.GetStory());
        }
        Display();
        gameObject.SetActive(true);
    }

    private void UpdateHeroModel()
    {
        int id = mCacheHero.GetModelID();

        RoleVisualStruct _Visual = Singleton<RoleVisualManager>.Instance.Get(mCacheHero.GetModelID());
        // A default-valued struct means the lookup found no visual entry, so the plain model ID is
        // kept. Otherwise highAssetID replaces it.
        if (!new RoleVisualStruct().Equals(_Visual))
        {
            id = _Visual.highAssetID;
        }

        UpdateGameObject(id, goHero, (GameObject _GO) =>
        {
            OnUpdateGameObjectFinish(_GO);
        });
    }

    private void OnUpdateGameObjectFinish(GameObject iNew)
    {
        // The ref call may replace goHero with the loaded object. Setup runs only when it returns
        // true.
        if (OnUpdateGameObjectFinish(ref goHero, iNew))
        {
            goHero.transform.parent.transform.localEulerAngles = mHeroAngle;
            goHero.AddComponent<HeroDisplayAnimationCtrl>().RandomPlayAnimation();

            #region 轉換動畫控制器
            ModelSwitch _switch = goHero.GetComponent<ModelSwitch>();
            ModelSwitchStruct _Modelstruct;
            // With no ModelSwitch, or no Show entry, the method stops here, after the rotation and
            // display animation are already applied.
            if (_switch == null || (_Modelstruct = _switch.Get(ModelSwitch.eType.Show)) == null) return;

            // Each override applies only when set. The shader goes onto the material just
            // assigned, if there was one.
            if (_Modelstruct.mat != null) goHero.renderer.material = _Modelstruct.mat;
            if (_Modelstruct.shader != null) goHero.renderer.material.shader = _Modelstruct.shader;
            if (_Modelstruct.animController != null)
            {
                Animator animator;
                if ((animator = goHero.GetComponent<Animator>()) != null)
                    goHero.GetComponent<Animator>().runtimeAnimatorController = _Modelstruct.animController;
            }
            // When isTransform is set, the stored local position, rotation and scale replace the
            // model's own.
            if (_Modelstruct.isTransform)
             {
                goHero.transform.localPosition=_Modelstruct.localPosition;
                goHero.transform.localEulerAngles=_Modelstruct.localRotation;
                goHero.transform.localScale=_Modelstruct.localScale;
            }
            #endregion

        }
    }


    private void Display()
    {
        SetText(labGrade, mCacheHero.GetGradeText());

        SetText(labSpriteCur, mCacheHero.GetCurSprite());
        SetText(labSpriteMax, Singleton<GameText>.Instance.GetText(eGameText.DIVISION, mCacheHero.GetAdvanceSprite()));
        // Bar fill is the current sprite value divided by the advance value, computed by Divide01.
        barSprite.value = Divide01(mCacheHero.GetCurSprite(), mCacheHero.GetAdvanceSprite());

        SetText(labExpCur, mCacheHero.CurExp);
        SetText(labExpMax, Singleton<GameText>.Instance.GetText(eGameText.DIVISION, mCacheHero.MaxExp));
        barExp.value = Divide01(mCacheHero.CurExp, mCacheHero.MaxExp);

        SetText(labFightValue, mCacheHero.GetCombatAmount());

        handlerSkillGroup.Display(mCacheHero);

        SetText(labInfo, mCacheHero.GetSampleInfo());
        SetText(labInfoExtend, mCacheHero.GetDetailInfo());

        // Moves the scroll view back to its start after the info text has been replaced.
        scrollView.ResetPosition();
    }

    private void OnClickSkillIcon(e_type_skill_usePos iEnum, ActorSkill iSkill)
    {
        // The popup opens at the world position of the clicked skill's icon.
        Vector3 vector3 = handlerSkillGroup.GetIconHandler(iEnum).handle.trans.position;
        UISkillHandler.Display(iSkill,vector3);
    }
}
