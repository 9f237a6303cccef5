/*
 * A ScriptableObject asset that holds the per-combo turn data. Lookup scans the list and returns
 * the first entry with a matching comboID, or null if none matches.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 所有连招的转身时间表
/// </summary>
public class ComboDirTurnTable : ScriptableObject
{
    public List<ComboDirTurnData> datas = new List<ComboDirTurnData>();

    public ComboDirTurnData GetComboDirTurnData(int iComboID)
    {
        foreach (ComboDirTurnData _Data in datas)
        {
            if (_Data.comboID == iComboID)
            {
                return _Data;
            }
        }
        return null;
    }
}
