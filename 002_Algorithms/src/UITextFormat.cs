/*
 * A per-label list of string.Format patterns chosen by index; a missing array or an out-of-range
 * index falls back to "{0}", which shows only the first argument.
 */
using UnityEngine;

/// <summary>
/// 掛在Label上的文字格式(string.Format用)，依索引取用
/// </summary>
public class UITextFormat : MonoBehaviour
{
    public string[] formats;

    /// <summary>
    /// 沒有設定該索引的格式時，只顯示第一個參數
    /// </summary>
    public string GetFormat(int iIndex)
    {
        if (formats != null && iIndex >= 0 && iIndex < formats.Length)
            return formats[iIndex];
        return "{0}";
    }
}
