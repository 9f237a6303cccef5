using LitJson;
using System;
using UnityEngine;

/// <summary>
/// 帶有枚舉值的 UIBehaviour 處理
/// 
/// <code>
/// [AddComponentMenu("UIHandler/通用/%ITEM_NAME%Handler (帶有枚舉值的 %ITEM_TYPE%)")]
/// public class %ITEM_NAME%Handler : UIBehaviourWithEnumHandler<%ITEM_TYPE%, %ITEM_NAME%Handle> {
/// }//class %ITEM_NAME%Handler
/// </code>
/// </summary>
/// <typeparam name="T1">UIBehaviour Class</typeparam>
/// <typeparam name="T2">OuterHandle Class</typeparam>
public abstract class UIBehaviourWithEnumHandler<T1, T2> : UIHandler 

    where T1 : MonoBehaviour
    where T2 : UIBehaviourWithEnumHandle<T1>
{
    #region Serialize Field
    
    /// <summary>
    /// UIBehaviour 處理 (內嵌類別處理)
    /// </summary>
    [SerializeField]
    public T2 handle = Activator.CreateInstance<T2>();

    #endregion Serialize Field
}//class UIBehaviourWithEnumHandler<T1, T2>: UIHandler
