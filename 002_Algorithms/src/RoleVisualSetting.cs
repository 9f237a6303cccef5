/*
 * A serialized asset whose only content is a list of RoleVisualStruct entries, empty by default.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 所有角色模型的显示设置, RoleVisualManager按middleAssetID查询
/// </summary>
public class RoleVisualSetting : ScriptableObject
{
    public List<RoleVisualStruct> datas = new List<RoleVisualStruct>();
}
