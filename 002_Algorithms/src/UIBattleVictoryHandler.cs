/*
 * Shows the victory screen. Start copies the BattleResult singleton into labels and the rating
 * icon, and may attach a movie-review subview. Update then switches to the battle-reward view on
 * any key whenever no subview is attached, and after WAIT_TIME seconds wires a click on
 * touchToNext to the same switch. A missing BattleResult logs an error and disables the component,
 * so the rest of Start and all of Update are skipped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIBattleVictoryHandler : UIHandler
{
    public GameObject touchToNext;
    public UILabel touchToNextText;

    public UILabel battleTimeText;
    public UILabel selfLeftHPText;
    public UILabel maxAttackValue;
    public UILabel partDestroyPercent;
    public UILabel sceneDestroyPercent;
    public UILabel score;

    public UIBattleRatingIconHandler mRatingIcon;

    private float mTimer;
    private UIMovieReviewHandler mMovieReview;

    private float WAIT_TIME = 3.0f;
    private InputHendlerAnykey mAnyKey = new InputHendlerAnykey();

    #region MonoBehaviour
    public override void CheckUIObject()
    {
    }

    private void Start()
    {
        SetText(touchToNextText, (eGameText)(SettingManager.IsGamepadGuide ? 707 : 83));
        mTimer = 0.0f;

        // 戰鬥結果
        BattleResult _result = Singleton<BattleResult>.Instance;
        if (_result == null)
        {
            Debug.LogError("戰鬥結束的介面不能沒有_ResultData");
            enabled = false;
            return;
        }


        // UseTime is read as whole seconds; see ConvertTimeFormat.
        battleTimeText.text = ConvertTimeFormat(_result.UseTime);

        // Falls back to "0" when no global battle manager exists.
        maxAttackValue.text = GameWorld.GlobalBattleManager == null ? "0" : GameWorld.GlobalBattleManager.maxDamage.ToString();
        partDestroyPercent.text = Singleton<GameText>.Instance.ConvertToPrecentFormat(_result.PartDestroyPercent);
        sceneDestroyPercent.text = Singleton<GameText>.Instance.ConvertToPrecentFormat(_result.SceneDestroyPercent);
        score.text = _result.Score.ToString();

        mRatingIcon.SetRating(_result.Rating);

        if (!SettingManager.IsTvUiMode && SettingManager.IsEverySdk)
            Singleton<UIManager>.Instance.AddSubView<UIMovieReviewHandler>(
                3110990,
                1,
                (List<UIMovieReviewHandler> _iHandlers) => {
                    if (_iHandlers == null || _iHandlers.Count == 0)
                        return;
                    mMovieReview = _iHandlers[0];
                },
                gameObject);
    }

    /// <summary>
    /// Splits the seconds with TimeSpan and passes minutes and seconds to the text formatter.
    /// Minutes is only the 0–59 part, so 125 gives 2 and 5, and 3725 also gives 2 and 5 with the
    /// hour left out.
    /// </summary>
    private string ConvertTimeFormat(int iSeconds)
    {
        TimeSpan _time = TimeSpan.FromSeconds(iSeconds);
        string _result = Singleton<GameText>.Instance.ConvertToTimeFormat(_time.Minutes, _time.Seconds);
        return _result;
    }

    private void Update()
    {
        // Unlike the click path, this key check has no WAIT_TIME delay and runs every frame.
        if (mMovieReview == null && mAnyKey.KeyDown())
            ShowBattleReward();

        mTimer += Time.deltaTime;
        // 小於0表示已經執行過一次了
        if (mTimer > 0 && mTimer >= WAIT_TIME)
        {
            mTimer = -1;
            CreateButtontListener();
        }
    }
    #endregion

    #region Function
    private void CreateButtontListener()
    {
        UIEventListener.Get(touchToNext).onClick = (GameObject go) =>
        {
            ShowBattleReward();
        };
    }
    
    private void ShowBattleReward()
    {
        Singleton<UIManager>.Instance.SwitcView(eUIView.BattleReward);
    }
    #endregion
}
