/*
 * Button with an enum value, two labels and an optional key-hint child, plus a grid of such
 * buttons. The key-hint object and its label are found by name on first access and then cached.
 */
using UnityEngine;
using System;

[AddComponentMenu("UIHandler/通用按鈕/UIBtnWithEnumLabHandler (有枚舉值、文字)")]
public class UIBtnWithEnumLabHandler : UIBtnHandler<UIBtnWithEnumLabHandle> { }

[Serializable]
public class UIBtnWithEnumLabHandle : UIBtnWithEnumHandle
{
    #region Inspector
    public GameObject go;
    public UILabel lab1;
    private UITextFormat mFormatLab1;
    public UILabel lab2;
    private UITextFormat mFormatLab2;
    #endregion

    #region Var
    private GameObject mGoKeyCode;
    private UILabel mLabKeyCode;
    #endregion

    #region Property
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

    public GameObject goKeyCode
    {
        get
        {
            // Looks for a child named UI_Key under go. While it is missing, the lookup repeats on
            // each access because the cache stays null.
            if (mGoKeyCode == null && go != null)
            {
                Transform _trans = Utility.FindByName(go.transform, "UI_Key");
                if (_trans != null)
                    mGoKeyCode = _trans.gameObject;
            }
            return mGoKeyCode;
        }
    }
    public UILabel labKeyCode
    {
        get
        {
            // Reading goKeyCode can trigger that lookup first; its child named Label supplies the
            // UILabel.
            if (mLabKeyCode == null && goKeyCode != null)
            {
                Transform _trans = Utility.FindByName(goKeyCode.transform, "Label");
                if (_trans != null)
                    mLabKeyCode = _trans.GetComponent<UILabel>();
            }
            return mLabKeyCode;
        }
    }
    #endregion
}

/// <summary>
/// Grid whose cells are UIBtnWithEnumLabHandler buttons; the server picker uses it for its range
/// list.
/// </summary>
[Serializable]
public class UIBtnWithEnumLabGridHandle : UIGridHandle<UIBtnWithEnumLabHandler> { }
