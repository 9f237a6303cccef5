/*
 * Shows a replay button: on start it puts the manager's current thumbnail on the texture and makes
 * the button call StartPlayVideo.
 */
using UnityEngine;

/// <summary>
/// 偉大回顧（每一場戰鬥結束後就回顧過去的影片）
/// </summary>
public class UIMovieReviewHandler : UIHandler {

    #region Serialize Field

    /// <summary>
    /// 播放預覽圖
    /// </summary>
    [SerializeField]
    public UITexture tex;

    /// <summary>
    /// 按鈕
    /// </summary>
    [SerializeField]
    public Collider btn;

    #endregion Serialize Field

    protected override bool DoStart()
    {
        if (base.DoStart())
        {
            return true;
        }

        EveryPlayManager manager = EveryPlayManager.Instance();

        // When no manager instance exists, the texture and button are left untouched.
        if (manager != null)
        {
            this.tex.mainTexture = manager.CurrentThumbnail;
            this.SetOnClick(this.btn, manager.StartPlayVideo, eEventDelegateType.Delegate);
        }
        else
        {
        }

        return false;
    }//bool DoStart()
}//class UIMovieReviewHandler
