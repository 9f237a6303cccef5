using LitJson;
using System;
using UnityEngine;

/// <summary>
/// 帶有枚舉值的 UIBehaviour 處理器
/// 
/// <code>
/// [Serializable]
/// public class %ITEM_NAME%Handle : UIBehaviourWithEnumHandle<%ITEM_TYPE%> {
/// }//class %ITEM_NAME%Handle
/// </code>
/// </summary>
/// <typeparam name="T">UIBehaviour Class</typeparam>
public abstract class UIBehaviourWithEnumHandle<T> where T : MonoBehaviour
{
    /// <summary>
    /// 枚舉值模式
    /// </summary>
    public eEnumMode enumMode;

    /// <summary>
    /// 枚舉值
    /// </summary>
    public int enumIndex;

    /// <summary>
    /// UIBehaviour
    /// </summary>
    public T behaviour;
}//class UIBehaviourWithEnumHandle<T> where T : MonoBehaviour
