/*
 * Shows the time-up screen after a battle and lets the player leave it. Start sets the prompt
 * text, wires the back-to-world button to CloseBattle and disables its collider. Update counts
 * WAIT_TIME seconds, then enables the collider and lets any key close the battle, but only while
 * no movie-review subview was attached.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIBattleTimeUpHandler : UIHandler
{
    public GameObject backToWorldButton;
    public UILabel touchToNextText;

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

        CreateButtontListener();

        // Disabled so that a click in the first WAIT_TIME seconds cannot close the battle; Update
        // enables it again.
        if (backToWorldButton != null && backToWorldButton.collider != null)
            backToWorldButton.collider.enabled = false;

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

    private void Update()
    {
        mTimer += Time.deltaTime;
        if (mTimer >= WAIT_TIME)
        {
            if (backToWorldButton != null && backToWorldButton.collider != null)
                backToWorldButton.collider.enabled = true;

            // Any-key closing is skipped whenever Start attached a movie-review subview, so only
            // the button closes the screen then.
            if (mMovieReview == null && mAnyKey.KeyDown())
                CloseBattle();
        }
    }
    #endregion

    #region Function
    private void CreateButtontListener()
    {
        UIEventListener.Get(backToWorldButton).onClick = (GameObject go) =>
        {
            CloseBattle();
        };
    }

    private void CloseBattle()
    {
        // Turning the component off stops Update, so a held key cannot call CloseBattle again on
        // the next frame.
        enabled = false;
        GameWorld.GlobalBattleManager.CloseBattle();
    }
    #endregion
}
