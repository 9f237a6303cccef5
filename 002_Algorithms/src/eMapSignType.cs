using UnityEngine;

/// <summary>
/// 地图标记类型
/// </summary>
public enum eMapSignType
{
    START,
    NPC,
    EVENT,
    ENTITY_SERVER,
    ENTITY_CLIENT,
}
