/*
 * Wraps UIManager's message dialog in two ways. Show(string) gives the dialog text alone. The
 * six-argument Show adds confirm and cancel callbacks and button labels, and puts the dialog under
 * iParent.
 */
using UnityEngine;
using System;

/// <summary>
/// 訊息盒：以UIManager的訊息對話框顯示
/// </summary>
public class MessageBox
{
    public void Show(string iContent)
    {
        // string.Empty and KeyCode.None are passed for the other two arguments, so only the
        // content is set.
        Singleton<UIManager>.Instance.DisplayMessageDialog(iContent, string.Empty, KeyCode.None);
    }

    /// <summary>
    /// 確認/取消兩個按鈕，放在iParent下
    /// </summary>
    public void Show(string iContent, GameObject iParent, Action iOnConfirm, Action iOnCancel, string iBtnConfirmText, string iBtnCancelText)
    {
        Singleton<UIManager>.Instance.DisplayMessageDialog(iContent, iOnConfirm, iOnCancel, iBtnConfirmText, iBtnCancelText, iParent);
    }
}
