/*
 * Holds a serialized list of ModelSwitchStruct entries, each tagged with an eType. Get returns the
 * first entry whose tag matches.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 模型按用途切换的设置表
/// </summary>
public class ModelSwitch : MonoBehaviour
{
    public enum eType
    {
        Show,   //界面展示
    }

    public List<ModelSwitchStruct> structs = new List<ModelSwitchStruct>();

    /// <summary>
    /// 取该用途的设置, 没有时返回null
    /// </summary>
    public ModelSwitchStruct Get(eType iType)
    {
        // This is a linear scan in list order. If two entries share a type, the earlier one wins.
        // An empty list or an unmatched type gives null.
        foreach (ModelSwitchStruct _Struct in structs)
        {
            if (_Struct.type == iType)
            {
                return _Struct;
            }
        }
        return null;
    }
}
