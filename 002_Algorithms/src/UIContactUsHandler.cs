/*
 * Shows contact information: once the base start step returns false, the embedded
 * UIContactUsHandle's Display runs to fill the view.
 */
using UnityEngine;


/// <summary>
/// 聯絡我們處理:聯絡資訊使用
/// </summary>
public class UIContactUsHandler : UIHandler {
    /// <summary>
    /// 聯絡我們Handler
    /// </summary>
    public UIContactUsHandle handle = new UIContactUsHandle();

    protected override bool DoStart()
    {
        if (base.DoStart())
        {
            return true;
        }

        this.handle.Display();

        return false;
    }
}
