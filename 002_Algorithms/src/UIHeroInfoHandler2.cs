/*
 * Shows one hero's card: name, texts, model, bars, skill icons, grade and job art, plus a level-up
 * playback. Display builds the adapter on first use, redraws the static parts only when a
 * different hero arrives, and refreshes the changing parts on every call. PlayLevelUp runs a
 * coroutine that counts experience up from the level and experience BattleResult holds for the
 * hero to the hero's current values. At each threshold it updates the level label and restarts a
 * 0.8-second level-up timer. When counting ends it shows the new fight value and waits for the
 * timer to lapse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//The handler on UI
public class UIHeroInfoHandler2 : UIHandler
{
    public UIHeroInfoHandle handle = new UIHeroInfoHandle();
}

[System.Serializable]
public class UIHeroInfoHandle
{
    /// <summary>
    /// Seconds the level-up flag stays set after each level gained, counted by CheckCloseLevelUp.
    /// </summary>
    private const float ANIM_TIME = 0.8f;

    private HeroAdapter mAdapter;
    private bool mStarted;
    private float mCurAnimTime;
    private bool mIsPlayingLevelUp;

    public UILabel labGrade;
    public UISprite sprGrade;
    public UISprite sprBoxBg;
    public UISprite sprJob;
    public UISprite sprCaptain;
    public GameObject goHero;
    public UILabel labName;
    public UILabel labLv;
    public UILabel labFightValue;
    public UILabel labDesc;
    public UILabel labBaseInfo;
    public UILabel labDetailInfo;
    public UIScrollView scrollDetail;
    public GameObject goSkill;
    public UIBarHandle barSoul = new UIBarHandle();
    public UIBarHandle barExp = new UIBarHandle();
    /// <summary>
    /// Created in DoStart on the first Display, so onClickSkillIcon can be set only after that
    /// call.
    /// </summary>
    private UIHeroSkillIconBattleHandle handleSkillIcons;
    
    public UILabel labLevelUpInfo;
    public UILabel labLevelUpInfoPlus;
    public UILabel labLevelUpFight;
    public GameObject goFight;
    public UIAnimationGroup animLevelUp;

    public UISprite sprGodhood;
    public UILabel labGodhoodName;

    public System.Action<ePart, SkillIconAdapter> onClickSkillIcon
    {
        set { handleSkillIcons.onClickWithEnum = value; }
    }

    private void DoStart()
    {
        if (!mStarted)
        {
            handleSkillIcons = new UIHeroSkillIconBattleHandle(goSkill);
        }
        mStarted = true;
    }

    //NewHero 5-24-01(英雄界面-卡片)
    public void Display(GameHero iHero)
    {
        DoStart();

        if (Utility.IsNull(iHero, true))
        {
            return;
        }

        if (mAdapter == null)
        {
            mAdapter = new HeroAdapter(iHero);
            DisplayBase();
        }

        // The static parts (model, name, descriptions) are redrawn only when the adapter points at
        // a different hero. Reassigning obj retargets the existing adapter instead of building a
        // new one.
        if (mAdapter.gameHero != iHero)
        {
            mAdapter.obj = iHero;
            DisplayBase();
        }

        // The bars, skill icons, grade, fight value, captain mark and job art refresh on every
        // call.
        DisplayUpdate();
    }

    private void DisplayBase()
    {
        
        // The model loads through a callback, which replaces goHero by ref so that later loads
        // swap out the object now shown.
        Utility.UpdateGameObject(mAdapter.GetModelID.Invoke(), goHero,
            _iGo => Utility.OnUpdateGameObjectFinish(ref goHero, _iGo, string.Empty));

        labName.setUILabelText(mAdapter.GetName.Invoke());
        labDesc.setUILabelText(mAdapter.GetDesc.Invoke());
        labBaseInfo.setUILabelText(mAdapter.GetBaseInfo.Invoke());
        labDetailInfo.setUILabelText(mAdapter.GetDetailInfo.Invoke());
        scrollDetail.ResetPosition();
    }

    private void DisplayUpdate()
    {
        barSoul.Display(mAdapter.GetCurSoul.Invoke(), mAdapter.GetMaxSoul.Invoke());
        barExp.Display(mAdapter.GetCurExp.Invoke(), mAdapter.GetMaxExp.Invoke());
        handleSkillIcons.Display(mAdapter);

        labGrade.setUILabelText(mAdapter.GetGradeText.Invoke());

        labFightValue.setUILabelText(mAdapter.GetFightValue.Invoke());
        
        if (sprCaptain != null)
        {
            sprCaptain.gameObject.SetActive(mAdapter.IsCaptain.Invoke());
        }
        //职业的改变可能性为0，故可以写在Display函数中
        Utility.SetTexture( sprJob, mAdapter.GetJobSpriteID.Invoke() );
        Utility.SetTexture( sprBoxBg, mAdapter.GetBoxBgSpriteID.Invoke() );
    }

    #region PlayLevelUpAction

    ///<summary>
    /// LevelUpFrom 9-03-01(怪兽升级) 
    /// </summary>
    public void PlayLevelUp()
    {
        ScriptThread.Start(PlayEffect());
    }

    /// <summary>
    /// 播放英雄升级动画
    /// </summary>
    private IEnumerator PlayEffect()
    {
        // Playback starts from the level and experience BattleResult holds for this hero and runs
        // to the adapter's current level and experience.
        HeroPreExpData _PreData = Singleton<BattleResult>.Instance.GetHeroPreExpInfo(mAdapter.GetRoleID.Invoke());
        int _CurLv = _PreData.level;
        int _DesireLv = mAdapter.GetLevel.Invoke();
        int _CurExp = _PreData.exp;
        int _DesireExp = mAdapter.GetCurExp.Invoke();

        int _CurMaxExp = CSVLoader.GetHeroExpMax(_CurLv);
        string _lv = Singleton<GameText>.Instance.GetText(eGameText.LEVEL, _CurLv);

        labLv.setUILabelText( _lv );
        DisplayExp(_CurExp, _CurMaxExp);

        // Experience rises at 100 points per second, rounded up per frame: a 0.016 s frame adds
        // ceil(1.6) = 2 points.
        float _Seed = 100;

        while (_CurLv != _DesireLv || _CurExp != _DesireExp)
        {
            try
            {
                int _Temp = Mathf.CeilToInt(Time.deltaTime * _Seed);

                // On the final level the step is clamped so that experience lands exactly on the
                // target instead of passing it.
                if (_CurLv == _DesireLv && _CurExp + _Temp > _DesireExp)
                {
                    _CurExp = _DesireExp;
                }
                else
                {
                    _CurExp += _Temp;
                }

                // Crossing the threshold raises the level by one, never past the target, fetches
                // the new maximum and restarts at 0, dropping any overflow. For example, 99 + 2
                // against a maximum of 100 leaves 0 in the next level, not 1.
                if (_CurExp >= _CurMaxExp)
                {
                    _CurLv = (_CurLv + 1) > _DesireLv ? _DesireLv : _CurLv + 1;
                    _CurMaxExp = CSVLoader.GetHeroExpMax(_CurLv);
                    _CurExp = 0;

                    // Each level gained shows the new level label and the stat comparison and
                    // restarts the 0.8-second timer.
                    DisplayLvAndInfo(_CurLv);
                    PlayLevelUp(true);
                }
               
                DisplayExp(_CurExp, _CurMaxExp);

                CheckCloseLevelUp();
            }
            catch (System.Exception e)
            {
                // Any error is logged and ends the counting loop, which moves straight on to the
                // fight-value display.
                Debug.LogException(e);
                break;
            }
            yield return null;
        }

        labLevelUpFight.setUILabelText(mAdapter.GetFightValue.Invoke());
        goFight.SetActive(true);

        // After counting ends, the coroutine keeps ticking the timer until the last level-up flag
        // clears.
        while (mIsPlayingLevelUp)
        {
            try
            {
                CheckCloseLevelUp();
            }
            catch
            {

            }
            yield return null;
        }
    }

    private void CheckCloseLevelUp()
    {
        // The coroutine calls this once per frame. While the flag is set it adds frame time until
        // 0.8 s has passed, then clears the flag through PlayLevelUp(false).
        if (mIsPlayingLevelUp)
        {
            if (mCurAnimTime < ANIM_TIME)
            {
                mCurAnimTime += Time.deltaTime;
            }
            else
            {
                PlayLevelUp(false);
            }
        }
    }

    private void PlayLevelUp(bool iIsPlay)
    {
        // Both starting and stopping reset the elapsed time, so each new level gets a full 0.8 s.
        mCurAnimTime = 0;
        mIsPlayingLevelUp = iIsPlay;
    }

    
    /// <summary>
    /// 显示升级前后的等级和英雄属性对比
    /// </summary>
    /// <param name="iLv">当前英雄的等级</param>
    private void DisplayLvAndInfo(int iLv)
    {
        string _lv = Singleton<GameText>.Instance.GetText(eGameText.LEVEL, iLv);
        labLv.setUILabelText(_lv);
        var list = Singleton<BattleResult>.Instance.GetHeroUpLevelInfo( mAdapter.gameHero, iLv );
        labLevelUpInfo.setUILabelText( list );
        // The extra line is cleared on every level so that no text from an earlier step remains.
        labLevelUpInfoPlus.setUILabelText(string.Empty);
    }

    /// <summary>
    /// 显示经验
    /// </summary>
    private void DisplayExp(int iCurExp, int iCurMaxExp)
    {
        barExp.Display(iCurExp, iCurMaxExp);
    }

    #endregion

    #region Demo

    /// <summary>
    /// 播放升级动画效果,Demo
    /// </summary>
    private IEnumerator PlayEffectDemo()
    {
        int _CurLv = 1;
        int _DesireLv = 3;
        int _CurExp = 0;
        int _DesireExp = 250;

        int _CurMaxExp = 100;
        string _lv = Singleton<GameText>.Instance.GetText(eGameText.LEVEL, _CurLv);

        labLv.setUILabelText( _lv );
        DisplayExp(_CurExp, _CurMaxExp);

        float _Seed = 100;

        while (_CurLv != _DesireLv || _CurExp != _DesireExp)
        {
            try
            {
                int _Temp = Mathf.CeilToInt(Time.deltaTime * _Seed);

                if (_CurLv == _DesireLv && _CurExp + _Temp > _DesireExp)
                {
                    _CurExp = _DesireExp;
                }
                else
                {
                    _CurExp += _Temp;
                }

                if (_CurExp >= _CurMaxExp)
                {
                    _CurLv = (_CurLv + 1) > _DesireLv ? _DesireLv : _CurLv + 1;
                    _CurMaxExp = _CurLv * 100;
                    _CurExp = 0;

                    DisplayLvAndInfo(_CurLv);
                    PlayLevelUp(true);
                }

                DisplayExp(_CurExp, _CurMaxExp);

                CheckCloseLevelUp();
            }
            catch
            {

            }
            yield return null;
        }

        labLevelUpFight.setUILabelText(mAdapter.GetFightValue.Invoke());
        goFight.SetActive(true);

        while (mIsPlayingLevelUp)
        {
            try
            {
                CheckCloseLevelUp();
            }
            catch
            {

            }
            yield return null;
        }
    }

    #endregion
}
