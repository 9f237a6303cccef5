using LitJson;
using UnityEngine;

/// <summary>
/// 可頭ASC 懸著的 帶有枚舉值的 UIBehaviour 處理
/// </summary>
[AddComponentMenu("UIHandler/通用/UIHudWithEnumHandler (帶有枚舉值的 HUD)")]
public class UIHudWithEnumHandler : UIBehaviourWithEnumHandler<UIFollowTarget, UIHudWithEnumHandle>
{

}//class UIHudWithEnumHandler
