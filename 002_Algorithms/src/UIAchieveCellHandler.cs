/*
 * Fills one achievement row: title, description, rewards, star medals, progress numbers and bar,
 * and a claim or go-to button. Display caches the achievement and rebuilds the text and rewards
 * only when a different achievement is passed. Medals, progress and the button refresh on every
 * call.
 */
using System;using System.Collections.Generic;
using UnityEngine;
 
public class UIAchieveCellHandler : UIHandler
{
    public BoxCollider btn;
    public GameObject goBtn;
    public UILabel labBtn;
    public UISprite sprBtn;
    public UILabel labTitle;
    public UILabel labInfo;
    public UILabel labCurNum;
    public UILabel labTotalNum;
    public UISlider barNum;
    public UIRewardIconGridHandle hReward;
    public UISprite[] sprMedals;

    private Achievement mCachAchieve;

    public Action<ItemIconAdapter> OnClickRewardDelegate
    {
        set { this.hReward.onClick = value; }
    }

    public Action<Achievement> OnClickGetReward
    {
        set
        {
            // The click closure reads mCachAchieve at the moment of the click, so it reports
            // whichever achievement the cell shows then.
            SetOnClick(btn, () =>
            {
                value(mCachAchieve);
            });

        }
    }

    public void Display(Achievement iAchievement)
    {
        if (mCachAchieve != iAchievement)
        {
            mCachAchieve = iAchievement;
            SetText(labTitle, mCachAchieve.AchiName);
            SetText(labInfo, mCachAchieve.AchiDesc);
            DisplayReward();
        }
        DisplayMedal();
        DisplayValue();
        DisplayBtn();
    }

    private void DisplayValue()
    {
        SetText(labCurNum, mCachAchieve.CompleteValue);
        SetText(labTotalNum, eGameText.DIVISION, mCachAchieve.ReqCompleteCount);
        barNum.value = Divide01(mCachAchieve.CompleteValue, mCachAchieve.ReqCompleteCount);
    }

    private void DisplayBtn()
    {
        // The button is hidden by default. When both isComplete and isShowJump hold, the go-to
        // setting runs later and overwrites the claim text and sprite.
        goBtn.SetActive(false);
        if (mCachAchieve.isComplete) {
            goBtn.SetActive(true);
            SetText(labBtn, "領取");
            SetTexture( sprBtn, 1801007 );
        }
        if (mCachAchieve.isShowJump) {
            goBtn.SetActive(true);
            SetText(labBtn, "前往");
            SetTexture(sprBtn, 1801006);
        }
    }

    private void DisplayMedal()
    {
        int starNum = mCachAchieve.StarNum;
        for (int i = 0; i < sprMedals.Length; i++)
        {
            // The test i <= starNum - 1 lights the first StarNum medals. With StarNum 2 and three
            // medals, indices 0 and 1 get 1801005 and index 2 gets 1801004; StarNum 0 lights none.
            SetTexture(sprMedals[i], (i <= starNum - 1) ? 1801005 : 1801004);
        }
    }

    private void DisplayReward()
    {
        hReward.Display(null,
                        mCachAchieve.RewardItemList,
                        mCachAchieve.RewardMoney1,
                        mCachAchieve.RewardMoney2,
                        mCachAchieve.RewardMoney3,
                        0,
                        mCachAchieve.RewardExp,
                        0,
                        mCachAchieve.RewardManual,
                        0
                        );
    }
}
