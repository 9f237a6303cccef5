/*
 * Serializable grid of channel cells bound to SceneLine values. It adds nothing to its base.
 */
using System;
using UnityEngine;

[System.Serializable]
public class UITownSwitching_Channel : UIGridWithValueHandle<UITown_Cell_Channel, SceneLine>
{
}
