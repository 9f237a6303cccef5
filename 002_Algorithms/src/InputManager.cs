/*
 * Wraps Unity keyboard and mouse input: key queries pass straight through to Input, and each
 * Update forwards Escape to UIManager and raises events for left mouse presses and double clicks.
 * A double click is two left presses no more than doubleClickTime seconds apart.
 */
using UnityEngine;
using System;

/// <summary>
/// 鍵盤與滑鼠輸入：按鍵查詢，滑鼠按下/雙擊事件，Esc通知UIManager
/// </summary>
public class InputManager : MonoSingleton<InputManager>
{
    /// <summary>
    /// 雙擊的最大間隔(秒)
    /// </summary>
    public float doubleClickTime = 0.3f;

    public event Action mouseDown;
    public event Action doubleClick;

    /// <summary>
    /// Time of the last click that could start a double click; -1 means there is none.
    /// </summary>
    private float mLastClickTime = -1f;

    public bool GetKey(KeyCode iKey)
    {
        return Input.GetKey(iKey);
    }

    public bool GetKeyDown(KeyCode iKey)
    {
        return Input.GetKeyDown(iKey);
    }

    public bool GetKeyUp(KeyCode iKey)
    {
        return Input.GetKeyUp(iKey);
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            Singleton<UIManager>.Instance.NotifyKeyEscape();

        if (Input.GetMouseButtonDown(0))
        {
            // mouseDown fires on every press, including the second press of a double click.
            if (mouseDown != null)
                mouseDown();

            // A second press within the window fires doubleClick and resets the timer, so a third
            // press starts over; presses at 1.0, 1.2 and 1.4 give one double click at 1.2.
            if (mLastClickTime >= 0f && Time.time - mLastClickTime <= doubleClickTime)
            {
                mLastClickTime = -1f;
                if (doubleClick != null)
                    doubleClick();
            }
            else
            {
                mLastClickTime = Time.time;
            }
        }
    }
}
