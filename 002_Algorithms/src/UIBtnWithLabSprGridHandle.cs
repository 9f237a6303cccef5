/*
 * Serializable grid handle whose cells are UIBtnWithValueLabSprHandler components; it adds nothing
 * to UIGridHandle.
 */
using System;
using UnityEngine;

[Serializable]
public class UIBtnWithLabSprGridHandle : UIGridHandle<UIBtnWithValueLabSprHandler> {

}
