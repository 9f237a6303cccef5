using LitJson;
using System;
using UnityEngine;

/// <summary>
/// 帶有枚舉值的 UIBehaviour 處理器
/// </summary>
[Serializable]
public class UIHudWithEnumHandle : UIBehaviourWithEnumHandle<UIFollowTarget> {
        
}//class UIHudWithEnumHandle
