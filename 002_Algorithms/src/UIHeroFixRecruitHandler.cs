/*
 * Shows one fixed-recruit hero taken from GameWorld.gUICacheHero and lets the player recruit it.
 * Start leaves at once if no hero is cached; otherwise it wires the buttons, subscribes to the
 * recruit-result message and fills every label, skill slot and the 3D model from that hero.
 * Clicking Recruit only sends a request after a guild money check. The screen changes only when
 * the server result arrives through MsgRecruitResult. The subscription made in Start is removed in
 * OnDestroy, so a destroyed screen no longer receives results.
 */
using UnityEngine;

//固定招募英雄
public class UIHeroFixRecruitHandler : UIHandler
{
    private const float SkillShowTime = 3f;

    //界面关闭按键
    public BoxCollider btnClose;

    //按钮：招募英雄
    public BoxCollider btnRecruit;

    //英雄技能
    public GameObject goSkill1;
    public GameObject goSkill2;
    public GameObject goSkill3;
    public UIHeroSkillInfoHandler PanelSkillInfoHandler;

    public UILabel labRecruitMoney;

    public UILabel labDetail;

    //战力
    public UILabel labHeroCombatAmount;

    //英雄信息
    public UILabel labHeroInfo;

    //英雄名字
    public UILabel labHeroName;

    //英雄故事
    public UILabel labHeroStory;

    //英雄评级
    public UISprite sprHeroEvaluate;

    public GameObject goTargetHero;

    private float skillOverTime = 0;
    private GameHero curHero;

    public override void CheckUIObject()
    {
        if (!btnClose)
            LogNullField(this, "btnClose");
        if (!btnRecruit)
            LogNullField(this, "btnRecruit");
        if (!goSkill1)
            LogNullField(this, "btnSkill1");
        if (!goSkill2)
            LogNullField(this, "btnSkill2");
        if (!goSkill3)
            LogNullField(this, "goSkill3");
        if (!PanelSkillInfoHandler)
            LogNullField(this, "PanelSkillInfoHandler");
        if (!labRecruitMoney)
            LogNullField(this, "labRecruitMoney");
        if (!labDetail)
            LogNullField(this, "labDetail");
        if (!labHeroCombatAmount)
            LogNullField(this, "labHeroCombatAmount");
        if (!labHeroInfo)
            LogNullField(this, "labHeroInfo");
        if (!labHeroName)
            LogNullField(this, "labHeroName");
        if (!labHeroStory)
            LogNullField(this, "labHeroStory");
        if (!sprHeroEvaluate)
            LogNullField(this, "sprHeroEvaluate");
    }

    void Start()
    {
        // The hero must be cached by whoever opened this view; without it nothing can be shown, so
        // the view returns before any listener or message subscription is set up.
        if (GameWorld.gUICacheHero == null)
        {
            Debug.LogError("固定招募英雄数据错误");
            BackToPreView();    // 沒有可招募的英雄(已招募)：不開本畫面
            return;
        }

        // Kept so that later clicks and the result handler use this hero even if the global cache
        // changes afterwards.
        curHero = GameWorld.gUICacheHero;

        UIEventListener.Get(btnClose.gameObject).onClick = OnClickClose;
        UIEventListener.Get(btnRecruit.gameObject).onClick = OnClickRecruit;
        // The skill info panel starts hidden and is only shown by OnClickSkill.
        PanelSkillInfoHandler.gameObject.SetActive(false);
        AddMsg();
        UpdateAll();
    }

    void Update()
    {
    }

    void OnDestroy()
    {
        DelMsg();
    }

    private void AddMsg()
    {
        Singleton<MsgHandler>.Instance.HeroFixRecruitResult += MsgRecruitResult;
    }

    private void DelMsg()
    {
        Singleton<MsgHandler>.Instance.HeroFixRecruitResult -= MsgRecruitResult;
    }

    private void UpdateAll()
    {
        SetText(labHeroName, curHero.GetName());
        UpdateSkill(curHero.GetBornSkillByPos(e_type_skill_usePos.pos_skill1), goSkill1);
        UpdateSkill(curHero.GetBornSkillByPos(e_type_skill_usePos.pos_skill2), goSkill2);
        UpdateSkill(curHero.GetBornSkillByPos(e_type_skill_usePos.pos_skill3), goSkill3);
        SetText(labHeroCombatAmount, curHero.GetCombatAmount() + "");
        SetText(labHeroInfo, curHero.GetSampleInfo());
        SetText(labHeroStory, curHero.GetStory());
        SetTexture(sprHeroEvaluate, curHero.GetGradeSpriteID());
        SetText(labDetail, curHero.GetDetailInfo());
        SetText(labRecruitMoney, curHero.GetFixRecruitMoney() + "");
        // The model loads through a callback; passing goTargetHero by ref lets the finish handler
        // put the loaded object into the field.
        UpdateGameObject(curHero.GetModelID(),
             goTargetHero,
             (_GO) =>
             {
                 OnUpdateGameObjectFinish(ref goTargetHero, _GO, string.Empty);
             });
    }

    private void UpdateSkill(ActorSkill skill, GameObject go)
    {
        // A hero with no born skill in a slot gets that slot hidden, so an empty slot can't be
        // clicked.
        go.SetActive(skill != null);

        if (skill != null)
        {
            SetTexture(go.GetComponent<UISprite>(), skill.GetIcon());
            BoxCollider _Collider = go.GetComponent<BoxCollider>();
            // The "Targer_Box" child is looked up when the skill is clicked, not when the slot is
            // filled, and its world position places the info panel.
            SetOnClick(_Collider, () => OnClickSkill(
                skill, Utility.FindChildObject(go, "Targer_Box").transform.position));
        }
    }

    private void OnClickClose(GameObject go)
    {
        // Closing without recruiting clears the cached hero, so the next opening needs a newly
        // cached one.
        GameWorld.DestroyUICacheHero();
        BackToPreView();
    }

    private void OnClickRecruit(GameObject go)
    {
        // With too little guild money the click does nothing: no request is sent and no message is
        // shown.
        if (!GameWorld.MyGuild.IsEnoughMoney(curHero.GetFixRecruitMoney()))
        {
            return;
        }

        CClientSendMessage.SendHeroFixRecruit(curHero.TableID);

    }

    private void MsgRecruitResult()
    {
        // The sub-type is set before switching, so the HeroQuest view can tell it was reached from
        // fixed recruiting.
        GameWorld.gUISubType = GameWorld.UISubType.HeroQuest_FromFixRecruit;
        BackToPreView();    // 英雄已招募：之後返回到公會，不回到本畫面
        SwitchView(eUIView.HeroQuest);
    }

    void OnClickSkill(ActorSkill skill, Vector3 position)
    {
        PanelSkillInfoHandler.Display(skill, position);
    }
}
