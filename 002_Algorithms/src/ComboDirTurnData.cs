/*
 * Serializable turn timings for one combo, matched by comboID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 连招中可以按方向转身的时间点(毫秒)
/// </summary>
[Serializable]
public class ComboDirTurnData
{
    public int comboID;
    public List<int> dirTurnAssert = new List<int>();
}
