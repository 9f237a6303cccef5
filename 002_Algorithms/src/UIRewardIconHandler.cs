using LitJson;
using UnityEngine;

/// <summary>
/// 獎勵品圖示處理
/// </summary>
[AddComponentMenu("UIHandler/物品/UIRewardIconHandler (獎勵品圖示)")]
public class UIRewardIconHandler : UIBtnHandler<UIRewardIconHandle> {

}//class UIRewardIconHandler
