/*
 * Shows one HeroCreateData in the info panel as a block of text and hands that hero to whatever
 * action is wired to the OK button.
 */
using System;
using System.Text;
using UnityEngine;

public class UICreateHeroInfoHandler : UIHandler {

    public UILabel labInfo;
    public GameObject goHero;
    public BoxCollider btnOK;
    public GameObject goBtnOkKeyCode;
    public UILabel labBtnOkKeyCode;

    private HeroCreateData mCacheHero;

    public Action<HeroCreateData> OnClickDelegate {
        set {
            // The closure reads mCacheHero when the button is pressed, so the receiver gets the
            // hero displayed then, which is null before any Display call.
            SetOnClick(btnOK, () => {
                value(mCacheHero);
            });
        }
    }

    public HeroCreateData CacheHero {
        get {
            return mCacheHero;
        }
    }

    public void Display(HeroCreateData iHero) {
        // The same reference means the text is already built, so the rebuild is skipped.
        if (mCacheHero == iHero)
            return;
        mCacheHero = iHero;

        DisplayInfo();
    }

    public void DisplayInfo() {
        // Requires mCacheHero to be set. Builds job, attack and skill lines, a blank line, then
        // the description, each line formatted through the Title_Colon text.
        StringBuilder sb = new StringBuilder();
        sb.AppendLine(Singleton<GameText>.Instance.GetText(eGameText.Title_Colon,
            Singleton<GameText>.Instance.GetText(eGameText.Job), mCacheHero.JobName));
        sb.AppendLine(Singleton<GameText>.Instance.GetText(eGameText.Title_Colon,
            Singleton<GameText>.Instance.GetText(eGameText.GoodAttack), mCacheHero.AttackDesc));
        sb.AppendLine(Singleton<GameText>.Instance.GetText(eGameText.Title_Colon,
            Singleton<GameText>.Instance.GetText(eGameText.GoodSkill), mCacheHero.SkillDesc));
        sb.AppendLine();
        sb.AppendLine(Singleton<GameText>.Instance.GetText(eGameText.Title_Colon,
            Singleton<GameText>.Instance.GetText(eGameText.JobDescription), mCacheHero.Info));

        SetText(labInfo, sb);
    }
}
