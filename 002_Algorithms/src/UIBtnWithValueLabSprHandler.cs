/*
 * Component wrapper exposing UIBtnWithValueLabSprHandle through UIBtnHandler, listed in the
 * add-component menu.
 */
using UnityEngine;

[AddComponentMenu("UIHandler/通用按鈕/UIBtnWithValueLabSprHandler (有自訂義值、文字跟圖)")]
public class UIBtnWithValueLabSprHandler : UIBtnHandler<UIBtnWithValueLabSprHandle> {

}
