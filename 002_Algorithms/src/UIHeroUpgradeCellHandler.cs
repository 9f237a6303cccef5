/*
 * Shows one hero in the post-battle upgrade list and animates its experience gain. Display stores
 * the hero, but drawing waits until two audio clips have loaded. The load callback then calls
 * Display again with the stored hero. Once drawn, PlayEffect starts from the pre-battle level and
 * experience held by BattleResult and counts up frame by frame to the hero's current values. Each
 * level-up plays a sound, the animation group and a delayed hero animation, and lists the stat
 * gains.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using UnityEngine;

public class UIHeroUpgradeCellHandler : UIHandler
{
    #region Inspector Property
    public GameObject goHero;
    public UISprite sprBg;
    public UISprite sprJob;
    public GameObject goCaptain;
    public UILabel labName;
    public UILabel labLv;
    public UILabel labInfo;
    public UILabel labInfoPlus;
    public UILabel labExpCur;
    public UILabel labExpTotal;
    public UISlider barExp;
    public GameObject goCombat;
    public UILabel labCombat;
    public UILabel labCombatPlus;
    public GameObject goEffect;
    public UIAnimationGroup anim;
    AudioClip mExpClip;
    AudioClip mLevelUpClip;
    bool mIsLoadAudioClipFinish;
    GameHero mCacheHero = null;
    #endregion

    /// <summary>
    /// Experience added per second while the bar fills. It stays at 100 until PlayEffect computes a
    /// positive rate.
    /// </summary>
    int preSesExp = 100;
    /// <summary>
    /// Seconds over which the experience difference is spread; used as a divisor.
    /// </summary>
    public float animSec = 2;


    /// <summary>
    /// When base.DoStart returns true, this returns true without loading clips. Otherwise it starts
    /// the clip load and returns false. Display calls it on every show.
    /// </summary>
    protected override bool DoStart()
    {
        if (base.DoStart())
            return true;

        LoadAudioClip();
        return false;
    }

    #region Public Function
    /// <summary>
    /// A null hero disables the cell. The hero is stored before the audio check, so a call made
    /// before the clips are ready only stores the hero. OnLoadAudioClipFinish replays the call
    /// later.
    /// </summary>
    public void Display(GameHero iHero)
    {
        DoStart();
        if (IsNull(iHero))
        {
            Disable();
            return;
        }
        mCacheHero = iHero;

        if (!mIsLoadAudioClipFinish)
            return;

        UpdateHeroModel();
        goCaptain.SetActive(mCacheHero.IsCaptain());
        SetTexture(sprJob, mCacheHero.GetJobSpriteID());
        SetTexture(sprBg, mCacheHero.GetBoxBgSpriteID());
        SetText(labName, mCacheHero.GetName());

        StartCoroutine(PlayEffect());
    }
    #endregion

    #region Load Audio Clip
    void LoadAudioClip()
    {
        List<int> keyList = new List<int>();
        keyList.Add(7200106);
        keyList.Add(7200086);
        // Both clips are requested in one call. The callback receives a dictionary keyed by the
        // same IDs.
        Utility.LoadAudioClip(keyList, OnLoadAudioClipFinish);
    }
    /// <summary>
    /// A key missing from the result leaves that clip null, and later playback skips a null clip.
    /// The flag is set before redisplaying so that the replayed Display gets past its audio check.
    /// </summary>
    void OnLoadAudioClipFinish(Dictionary<int, AudioClip> iDict)
    {
        if (iDict.ContainsKey(7200106))
            mExpClip = iDict[7200106];
        if (iDict.ContainsKey(7200086))
            mLevelUpClip = iDict[7200086];

        mIsLoadAudioClipFinish = true;

        if (mCacheHero != null)
            Display(mCacheHero);
    }
    #endregion

    #region Update Private Function
    /// <summary>
    /// Uses the model ID unless RoleVisualManager returns something other than a default
    /// RoleVisualStruct. In that case its highAssetID is loaded instead.
    /// </summary>
    private void UpdateHeroModel()
    {
        int assetId = mCacheHero.GetModelID();
        RoleVisualStruct data = Singleton<RoleVisualManager>.Instance.Get(mCacheHero.GetModelID());
        if (!data.Equals(new RoleVisualStruct()))
            assetId = data.highAssetID;
        UpdateGameObject(assetId, goHero, (_iGO) =>
        {
            OnUpdateGameObjectFinish(ref goHero, _iGO);
        });
    }
    private void OnUpdateGameObjectFinish(GameObject iNew)
    {
        if (OnUpdateGameObjectFinish(ref goHero, iNew))
        {
            HeroDisplayAnimationCtrl hda = goHero.AddComponent<HeroDisplayAnimationCtrl>();
            hda.PlayLevelUp();
        }
    }
    #endregion

    #region Effect Private Function
    /// <summary>
    /// Traces level and experience from the pre-battle data to the hero's current values. The rate
    /// comes only from the experience difference. For example, 20 to 120 with animSec 2 gives
    /// ceil(100/2)=50 per second, and each frame adds ceil(deltaTime*50), which is at least 1. If
    /// the target is lower than the start, as in 80 to 30 across a level-up, the rate is ceil(-25)
    /// and the earlier preSesExp is kept.
    /// </summary>
    IEnumerator PlayEffect()
    {
        HeroPreExpData _PreData = Singleton<BattleResult>.Instance.GetHeroPreExpInfo(mCacheHero.RoleID);
        int _CurLv = _PreData.level;
        int _DesireLv = mCacheHero.Level;
        int _CurExp = _PreData.exp;
        int _DesireExp = mCacheHero.CurExp;
        int _CurMaxExp = CSVLoader.GetHeroExpMax(_CurLv);
        SetText(labCombat, string.Empty);
        SetText(labCombatPlus, string.Empty);
        SetText(labInfo, string.Empty);
        SetText(labInfoPlus, string.Empty);
        SetText(labLv, eGameText.LEVEL, _CurLv);
        DisplayExp(_CurExp, _CurMaxExp);
        if (_CurExp == _DesireExp)
            yield return null;

        int _preSesExp = Mathf.CeilToInt((_DesireExp - _CurExp) / animSec);
        preSesExp = _preSesExp <= 0 ? preSesExp : _preSesExp;
        if (mExpClip != null)
            SoundManager.Instance.PlaySE(mExpClip);
        // Runs one step per frame until both level and experience match the targets.
        while (!(_CurLv == _DesireLv && _CurExp == _DesireExp))
        {
            try
            {
                int _Temp = Mathf.CeilToInt(Time.deltaTime * preSesExp);
                // Only on the final level is experience clamped, so it lands exactly on the target
                // instead of overshooting.
                if (_CurLv == _DesireLv && _CurExp + _Temp > _DesireExp)
                    _CurExp = _DesireExp;
                else
                    _CurExp += _Temp;
                // On reaching the level cap, the level rises by one but never past the target.
                // Experience restarts at 0, discarding any overflow, and the next cap is read from
                // the CSV table.
                if (_CurExp >= _CurMaxExp)
                {
                    _CurLv = _CurLv + 1 > _DesireLv ? _DesireLv : _CurLv + 1;
                    _CurMaxExp = CSVLoader.GetHeroExpMax(_CurLv);
                    _CurExp = 0;
                    DisplayLvAndInfo(_CurLv);
                    PlayLevelUp();
                }
                DisplayExp(_CurExp, _CurMaxExp);
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
                // An exception is logged and ends the loop. The final combat amount is still shown
                // afterwards.
                break;
            }
            yield return null;
        }
        SetText(labCombat, mCacheHero.GetCombatAmount());
        SetText(labCombatPlus, string.Empty);
        //戰鬥結算結束後停止戰鬥BGM
        SoundManager.Instance.StopBGM(2);
    }
    /// <summary>
    /// Plays the level-up sound if it loaded, runs the animation group forward, and after 1.2
    /// seconds plays the hero's level-up animation.
    /// </summary>
    private void PlayLevelUp()
    {
        if (mLevelUpClip != null)
            SoundManager.Instance.PlaySE(mLevelUpClip);
        anim.PlayForward();

        WaitToDoSomething(1.2f, PlayHeroAnim);
    }

    private void PlayHeroAnim()
    {
        HeroDisplayAnimationCtrl hda = Utility.AddComponent<HeroDisplayAnimationCtrl>(goHero);
        hda.PlayLevelUp();
    }

    /// <summary>
    /// Shows one line per stat, with names in labInfo and growth values in green in labInfoPlus.
    /// Both builders append exactly one line per entry, so the two labels line up row by row.
    /// </summary>
    private void DisplayLvAndInfo(int iLv)
    {
        SetText(labLv, eGameText.LEVEL, iLv);

        List<Power.PowerStruct> _List = Singleton<BattleResult>.Instance.GetHeroUpLevelInfo(mCacheHero, iLv);
        StringBuilder _SBName = new StringBuilder();
        StringBuilder _SBGrow = new StringBuilder();
        for (int i = 0; i < _List.Count; i++)
        {
            Power.PowerStruct _Struct = _List[i];
            _SBName.AppendLine(_Struct.name);
            _SBGrow.AppendLine(_Struct.strGrow);
        }
        SetText(labInfo, _SBName.ToString());
        SetText(labInfoPlus, eColor.Green, _SBGrow.ToString());
    }
    private void DisplayExp(int iCurExp, int iCurMaxExp)
    {
        SetText(labExpCur, iCurExp);
        SetText(labExpTotal, Singleton<GameText>.Instance.GetText(eGameText.DIVISION, iCurMaxExp));
        // The bar value is Divide01 of the current and maximum experience.
        barExp.value = Divide01(iCurExp, iCurMaxExp);
    }
    #endregion

    #region Demo Use

    /// <summary>
    /// Runs the same loop with fixed numbers: level 1 to 3, experience 0 to 250, and a cap of level
    /// times 100. Trace: at 100 it reaches level 2 with cap 200 and 0 experience, at 200 it reaches
    /// level 3 with cap 300, and it then clamps at 250. Exceptions here are ignored and the loop
    /// continues.
    /// </summary>
    IEnumerator PlayEffectDemo()
    {
        int _CurLv = 1;
        int _DesireLv = 3;
        int _CurExp = 0;
        int _DesireExp = 250;
        int _CurMaxExp = 100;
        SetText(labLv, eGameText.LEVEL, _CurLv);
        DisplayExp(_CurExp, _CurMaxExp);
        while (!(_CurLv == _DesireLv && _CurExp == _DesireExp))
        {
            try
            {
                int _Temp = Mathf.CeilToInt(Time.deltaTime * preSesExp);
                if (_CurLv == _DesireLv && _CurExp + _Temp > _DesireExp)
                    _CurExp = _DesireExp;
                else
                    _CurExp += _Temp;
                if (_CurExp >= _CurMaxExp)
                {
                    _CurLv = _CurLv + 1 > _DesireLv ? _DesireLv : _CurLv + 1;
                    _CurMaxExp = _CurLv * 100;
                    _CurExp = 0;

                    DisplayLvAndInfo(_CurLv);
                    PlayLevelUp();
                }
                DisplayExp(_CurExp, _CurMaxExp);
            }
            catch
            {
            }
            yield return null;
        }
        SetText(labCombat, 1000);
        SetText(labCombatPlus, string.Empty);
    }
    #endregion
}
