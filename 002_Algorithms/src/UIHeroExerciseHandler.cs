/*
 * Runs a hero training panel. Display caches a hero and fills its labels, coin icon and progress
 * bar from the hero's training count and from settings. The train button asks the server for a new
 * roll, and the reply from MsgHandler shows the rolled bonuses beside the current ones. Keeping
 * sends a save, and its reply clears the bonus text and redraws. Reset goes through
 * UIHeroExerciseResetHandler, which calls back here to send the request, and every button relies
 * on Display having set mCacheHero first.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHeroExerciseHandler : UIHandler
{
    public event System.Action OnClickClose;

    public BoxCollider btnClose;

    public UILabel labCoinGold;
    public UILabel labCoinSilver;
    public UILabel labFightValue;
    public UILabel labPowerValue;
    public UILabel labPowerValuePlus;
    public UISprite sprHero;
    public UISprite sprHeroActive;
    public UISprite sprHeroFrame;

    public UILabel labOver;
    public UISprite sprCoinType;
    public UILabel labCost;
    public UILabel labCurNum;
    public UILabel labTotalNum;
    public UISlider bar;

    public BoxCollider btnReset;
    public BoxCollider btnExercise;
    public BoxCollider btnKeep;
    public BoxCollider btnGiveup;

    public UIHeroExerciseResetHandler HeroExerciseResetHandler;

    private GameHero mCacheHero;
    private string powertInfo1;
    private string powertInfo2;
    private List<Power> compareList;

    private void Start()
    {
        // Assigning this property wires the reset dialog's confirm button to OnClickReset, so the
        // reset request is sent from here with this panel's cached hero.
        HeroExerciseResetHandler.OnClickReset = OnClickReset;
        // These three server results arrive through the shared MsgHandler instance and are removed
        // again in OnDestroy.
        MsgHandler.Instance.HeroTrainingStartResult += HeroTrainingStartResult;
        MsgHandler.Instance.HeroTrainingSaveResult += OnExerciseFinish;
        MsgHandler.Instance.HeroTrainingResetResult += OnResetFinish;

        SetOnClick(btnClose, Disable);
        SetOnClick(btnExercise, OnClickExercise);
        SetOnClick(btnReset, OnClickResetConfirm);
        SetOnClick(btnKeep, OnClickKeep);
        SetOnClick(btnGiveup, OnClickGiveup);

        // The panel stays hidden until Display is called.
        Disable();
    }

    public void Display(GameHero iHero)
    {
        if (IsNull(iHero))
        {
            return;
        }

        if (mCacheHero != iHero)
        {
            mCacheHero = iHero;
        }

        Display();
    }

    private void Display()
    {

        // With no second list only powertInfo1 is used here, the text for the hero's current
        // training powers.
        Power.GetPowerListText(mCacheHero.TrainingPowerList, null, ref powertInfo1, ref powertInfo2);
        foreach (Power p in mCacheHero.TrainingPowerList)
        {
        }

        SetText(labPowerValue, powertInfo1);
        SetTexture(sprHero, mCacheHero.GetIcon());
        sprHeroActive.color = mCacheHero.GetGradeSpriteColor();
        sprHeroFrame.color = mCacheHero.GetGradeSpriteColor();
        SetText(labCoinGold, GameWorld.MyGuild.Money1_2);
        SetText(labCoinSilver, GameWorld.MyGuild.Money3);
        SetText(labFightValue, mCacheHero.GetCombatAmount());
        // This shows the tries left: with a max of 10 and a count of 3 it shows 7.
        SetText(labOver, SettingManager.TRAININT_TIME_MAX - mCacheHero.TrainingCount);
        SetText(labCurNum, mCacheHero.TrainingCount);
        SetText(labTotalNum, eGameText.DIVISION, SettingManager.TRAININT_TIME_MAX);

        // Any money type other than money1 shows the money3 icon.
        if (SettingManager.TRAINING_MONEY.money_type == e_type_money.moneyType_money1)
        {
            DisplayMoneyMini(sprCoinType, e_type_money.moneyType_money1);
        }
        else
        {
            DisplayMoneyMini(sprCoinType, e_type_money.moneyType_money3);
        }

        bar.value = 0;
        SetText(labCost, SettingManager.TRAINING_MONEY.money_value);
        // The cast to float keeps this from being integer division, so 3 of 10 fills the bar to
        // 0.3 instead of 0.
        bar.value = (float)mCacheHero.TrainingCount / SettingManager.TRAININT_TIME_MAX;

        gameObject.SetActive(true);
    }

    void OnClickResetConfirm()
    {
        // With no training done there is nothing to reset, so a message dialog is shown and the
        // confirm dialog stays closed.
        if (mCacheHero.TrainingCount == 0)
        {
            this.DisplayMessageDialog("角色尚未鍛鍊，無法重置", "");
            return;
        }
        HeroExerciseResetHandler.Display();
    }

    private void OnClickReset()
    {
        // The panel redraws only when OnResetFinish receives the server's reply.
        CClientSendMessage.SendHeroTrainingReset(mCacheHero);
        HeroExerciseResetHandler.Disable();
        powerPlisClean();
    }

    private void OnResetFinish()
    {
        Display();
    }

    private void OnClickExercise()
    {
        // At the cap a message dialog is shown and no request is sent.
        if (mCacheHero.TrainingCount == SettingManager.TRAININT_TIME_MAX)
        {
            this.DisplayMessageDialog("已達到鍛鍊的最大次數", "");
            return;
        }
        CClientSendMessage.SendHeroTrainingStart(mCacheHero);
    }

    private void HeroTrainingStartResult(List<Power> powerList)
    {
        // The current powers are compared with the rolled list, and powertInfo2 receives the
        // per-line bonus text shown in labPowerValuePlus.
        Power.GetPowerListText(mCacheHero.TrainingPowerList, powerList, ref powertInfo1, ref powertInfo2);
        SetText(labPowerValuePlus, powertInfo2);
        Display();
    }

    private void OnClickKeep()
    {
        // The save is confirmed by HeroTrainingSaveResult, which runs OnExerciseFinish.
        CClientSendMessage.SendHeroTrainingSave(mCacheHero);
    }

    private void OnClickGiveup()
    {
        // Giving up sends nothing to the server and only clears the shown bonus text.
        powerPlisClean();
    }

    private void OnExerciseFinish()
    {
        powerPlisClean();
        Display();
    }

    private void OnGiveupFinish()
    {

    }

    private void OnDestroy()
    {
        MsgHandler.Instance.HeroTrainingStartResult -= HeroTrainingStartResult;
        MsgHandler.Instance.HeroTrainingSaveResult -= OnExerciseFinish;
        MsgHandler.Instance.HeroTrainingResetResult -= OnResetFinish;
    }


    private void powerPlisClean()
    {
        // The six placeholder lines fill the bonus label, one for each bonus line.
        SetText(labPowerValuePlus, "+??\n+??\n+??\n+??\n+??\n+??");
    }

}
