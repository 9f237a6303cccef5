/*
 * Button with an enum value, two labels with their text formats and two sprites, plus a grid
 * handle whose cells are such buttons.
 */
using UnityEngine;
using System;

[AddComponentMenu("UIHandler/通用按鈕/UIBtnWithEnumLabSprHandler (有枚舉值、文字跟圖)")]
public class UIBtnWithEnumLabSprHandler : UIBtnHandler<UIBtnWithEnumLabSprHandle> { }

[Serializable]
public class UIBtnWithEnumLabSprHandle : UIBtnWithEnumHandle
{
    #region Inspector
    public UILabel lab1;
    private UITextFormat mFormatLab1;
    public UILabel lab2;
    private UITextFormat mFormatLab2;
    public UISprite spr1;
    public UISprite spr2;
    #endregion

    #region Property
    /// <summary>
    /// Passes the label and its format field to Utility.GetComponent to obtain the label's
    /// UITextFormat.
    /// </summary>
    public UITextFormat formatLab1
    {
        get
        {
            return Utility.GetComponent<UILabel, UITextFormat>(lab1, mFormatLab1);
        }
    }

    public UITextFormat formatLab2
    {
        get
        {
            return Utility.GetComponent<UILabel, UITextFormat>(lab2, mFormatLab2);
        }
    }
    #endregion
}

[Serializable]
public class UIBtnWithEnumLabSprGridHandle : UIGridHandle<UIBtnWithEnumLabSprHandler> { }
