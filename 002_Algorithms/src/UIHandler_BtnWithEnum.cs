/*
 * Button handler whose handle keeps an int that can be read back as an enum.
 */
using UnityEngine;
using System;

[AddComponentMenu("UIHandler/通用按鈕/UIBtnWithEnumHandler (有枚舉值)")]
public class UIBtnWithEnumHandler : UIBtnHandler<UIBtnWithEnumHandle> { }

[Serializable]
public class UIBtnWithEnumHandle : UIBtnWithValueHandle<int>
{
    public eEnumMode enumMode;

    #region Function
    /// <summary>
    /// Boxes the int and unboxes it as T. This works for int and int-based enums and throws
    /// InvalidCastException for other types.
    /// </summary>
    public T GetEnumValue<T>()
    {
        return (T)((object)cacheValue);
    }
    #endregion
}
