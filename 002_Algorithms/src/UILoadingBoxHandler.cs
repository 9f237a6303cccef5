/*
 * Watches how long a loading box stays up. Start resets the timer and launches a coroutine that
 * adds Time.deltaTime each frame. Once more than 30 seconds have passed, it closes the loading box
 * through UIManager and shows a message dialog with the loading-too-long text.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 讀取Loading頁超過30秒沒反應就直接跳一個訊息盒出來
/// </summary>
public class UILoadingBoxHandler : UIHandler
{
    /// <summary>
    /// 計數器
    /// </summary>
    private float mCountDownTime;

    /// <summary>
    /// 限制時間
    /// </summary>
    private const int mLimiltTime = 30;

    /// <summary>
    /// 訊息顯示Flag
    /// </summary>
    private bool mIsShowDialog = false;

    void Start()
    {
        this.mIsShowDialog = false;

        this.mCountDownTime = 0.0f;

        // Started by name so that ShowDialog can stop it with the same string.
        StartCoroutine("LoadingTimeCounter");         
    }

    private IEnumerator LoadingTimeCounter()
    {
        while (true)
        {
            this.mCountDownTime += Time.deltaTime;

            // The test is strictly greater than, so the dialog appears on the first frame the
            // total passes 30 seconds.
            if (this.mCountDownTime > mLimiltTime)
            {
                this.ShowDialog();
                break;
            }
            
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// 顯示訊息盒
    /// </summary>
    private void ShowDialog()
    {
        StopCoroutine("LoadingTimeCounter");
        Singleton<UIManager>.Instance.CloseLoadingBox();
        Singleton<UIManager>.Instance.DisplayMessageDialog(Singleton<GameText>.Instance.GetText(eGameText.Msg_C_LoadingTooLong),string.Empty, KeyCode.None);
    }
}
