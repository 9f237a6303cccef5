/*
 * Serializable helper, not a component, that shows the details of the raid selected in the raid
 * list. Display caches the raid and skips a raid that is already cached. Online mode shows the
 * boss, description, rewards and battle button and activates the root. StandAlone mode only swaps
 * the boss and sets the battle button. A boss swap has three steps: the boss tween plays in
 * reverse, its finish loads the raid icon into goBoss, and the tween then plays forward again.
 * OnClickBattle sends an enter-room request for the cached raid.
 */
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// UIRaidInfoHandle // 任務關卡/主畫面 關卡資訊。
/// </summary>
[System.Serializable]
public class UIRaidInfoHandle
{
    /// <summary>
    /// Online shows the full panel. StandAlone refreshes only the boss and the battle button.
    /// </summary>
    public enum eMode
    {
        Online,
        StandAlone,
    }

    public eMode mode;

    public GameObject go;

    public GameObject goBoss;

    public UITweener tweenBoss;

    public UILabel labSlogan;
    public UILabel labTarget;
    public UILabel labDesc;

    public Collider btnBattle;
    public GameObject goBtnBattleKeyCode;
    public UILabel labBtnBattleKeyCode;

    public Collider btnEdit;

    public UIRewardIconGridHandle handleRewardGrid = new UIRewardIconGridHandle();

    GameObject mGoBgAnchor;

    /// <summary>
    /// Resolved lazily and cached. It tries the first UIRaidMainStandAloneHandler in the scene,
    /// then go, then the boss tween's object. If all three are null, the search runs again on the
    /// next access.
    /// </summary>
    GameObject goBgAnchor
    {
        get
        {
            if (mGoBgAnchor == null)
            {
                UIRaidMainStandAloneHandler _StandAloneHandler = GameObject.FindObjectOfType<UIRaidMainStandAloneHandler>();
                if (_StandAloneHandler != null)
                {
                    mGoBgAnchor = _StandAloneHandler.gameObject;
                }

                if (mGoBgAnchor == null)
                {
                    mGoBgAnchor = go;
                }

                if (mGoBgAnchor == null && tweenBoss != null)
                {
                    mGoBgAnchor = tweenBoss.gameObject;
                }
            }

            return mGoBgAnchor;
        }
    }

    /// <summary>
    /// Forwards reward icon clicks to the reward grid.
    /// </summary>
    public System.Action<ItemIconAdapter> onClickReward
    {
        set
        {
            handleRewardGrid.onClick = value;
        }
    }
    /// <summary>
    /// Assigning binds the action as btnBattle's click handler.
    /// </summary>
    public System.Action onClickBattle
    {
        set
        {
            Utility.SetOnClick(btnBattle, value);
        }
    }

    Raid mCacheRaid;
    public Raid CacheRaid
    {
        get
        {
            return mCacheRaid;
        }
    }

    /// <summary>
    /// Makes DoStart register its tween and edit-button handlers once only.
    /// </summary>
    bool mStarted = false;
    void DoStart()
    {
        if (mStarted) return;

        // The tween's finish drives the boss swap through OnAnimFinish.
        Utility.SetEventDelegate(tweenBoss.onFinished, new EventDelegate.Callback(OnAnimFinish));
        Utility.SetOnClick(btnEdit, () =>
        {
            Singleton<UIManager>.Instance.SwitcView(eUIView.HeroTeam);
        });

        mStarted = true;
    }

    public void Disable()
    {
        go.SetActive(false);
    }

    public void Display(Raid iRaid)
    {
        DoStart();

        // Raids are compared by reference. Picking the same raid again does not replay the boss
        // animation or rebuild the text.
        if (mCacheRaid == iRaid) return;

        mCacheRaid = iRaid;

        if (mode == eMode.Online)
        {
            DisplayBoss();
            DisplayDesc();
            DisplayReward();

            // The battle button is shown only when the raid can be accepted.
            btnBattle.gameObject.SetActive(mCacheRaid.isCanAccepted);

            go.SetActive(true);
        }
        else
        {
            DisplayBoss();

            btnBattle.gameObject.SetActive(mCacheRaid.isCanAccepted);
        }
    }

    /// <summary>
    /// Starts only the hide half of the swap. The new boss is loaded in OnAnimFinish once the
    /// reverse play completes.
    /// </summary>
    void DisplayBoss()
    {
        tweenBoss.PlayReverse();
    }

    /// <summary>
    /// Runs after Utility has replaced goBoss. It anchors the new boss widget to the tween object
    /// and its texture to goBgAnchor, then plays forward. The forward finish does not load again
    /// because OnAnimFinish checks the direction.
    /// </summary>
    void OnUpdateBossFinish(GameObject iNewGO)
    {
        Utility.OnUpdateGameObjectFinish(ref goBoss, iNewGO, string.Empty);

        if (iNewGO != null && goBoss == iNewGO)
        {
            UIWidget _widget = goBoss.GetComponent<UIWidget>();
            if (_widget != null)
            {
                _widget.SetAnchor(tweenBoss.gameObject, 0, 0, 0, 0);
            }

            UITexture _texture = goBoss.GetComponentInChildren<UITexture>();
            if (_texture != null && goBgAnchor != null)
            {
                _texture.SetAnchor(goBgAnchor, 0, 0, 0, 0);
            }
        }

        tweenBoss.PlayForward();
    }

    void OnAnimFinish()
    {
        // Only a finished reverse play loads the icon, so the cycle ends after the forward play.
        if (tweenBoss.direction == AnimationOrTween.Direction.Reverse)
        {
            Utility.UpdateGameObject(mCacheRaid.Icon, goBoss, OnUpdateBossFinish);
        }
    }
    
    /// <summary>
    /// Builds labTarget from four parts: a condition line, the target, the strength cost and the
    /// remaining runs. The whole block is gray when the raid cannot be accepted and white
    /// otherwise.
    /// </summary>
    void DisplayDesc()
    {
        // 無法出現，則Gray。
        eColor eColor = eColor.White;
        if (!mCacheRaid.isCanAccepted)
        {
            eColor = eColor.Gray;
        }

        // Condition
        string _strCondition = string.Empty;
        // The condition is shown only for raids that cannot be accepted. For an acceptable raid
        // the first line stays an empty line.
        if (!mCacheRaid.isCanAccepted)
        {
            _strCondition = mCacheRaid.GetConditionInfo();

            if (!string.IsNullOrEmpty(_strCondition))
            {
                _strCondition = string.Format("{0}：{1}",
                    Utility.makeColorString(Singleton<GameText>.Instance.GetText(eGameText.MissionCondition), Singleton<GameColor>.Instance.GetColorHex(eColor)),
                    _strCondition);
            }
        }

        // Target
        StringBuilder sb = new StringBuilder();
        sb.Append(string.Format("{0}\n", _strCondition));
        sb.Append(string.Format("{0}：{1}\n", Singleton<GameText>.Instance.GetText(eGameText.TaskTarget), mCacheRaid.RaidTargetDesc));
        sb.Append(string.Format("{0}：{1}x{2}   ",
            Singleton<GameText>.Instance.GetText(eGameText.MissionCost), Singleton<GameText>.Instance.GetText(eGameText.Strength), mCacheRaid.ReqManual));
        // Remaining runs are MaxCount minus CompleteCount. For example, 5 max and 2 complete gives
        // "3/5".
        sb.Append(string.Format("{0}：{1}/{2}",
            Singleton<GameText>.Instance.GetText(eGameText.RemainTime), mCacheRaid.MaxCount - mCacheRaid.CompleteCount, mCacheRaid.MaxCount));

        string _strColor = Singleton<GameColor>.Instance.GetColorHex(eColor);

        Utility.makeColorString(sb, _strColor);
        Utility.setUILabelText(labTarget, Utility.makeColorString(sb, _strColor), false);

        Utility.setUILabelText(labDesc, Utility.makeColorString(mCacheRaid.RaidDesc, _strColor), false);
        Utility.setUILabelText(labSlogan, mCacheRaid.RaidTips, false);
    }

    void DisplayReward()
    {
        List<ActorItem> _ItemList = mCacheRaid.RewardItemList_Show;

        handleRewardGrid.Display(null, mCacheRaid.RewardItemList_Show);
    }

    /// <summary>
    /// Ignored while a state transform is running or before any raid is cached. StopBGM is called
    /// with 2f.
    /// </summary>
    public void OnClickBattle()
    {
        if (StateTransform.IsTransform || mCacheRaid == null) return;

        // 取得組隊配置，先停止切畫面，等後端確認資料正確再進入戰鬥。
        CClientSendMessage.SendEnterRoom(mCacheRaid.RaidID);
        SoundManager.Instance.StopBGM(2f);
    }
}
