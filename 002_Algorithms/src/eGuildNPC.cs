/*
 * Guild NPC kinds valued 0 to 14 in order, with None at 0 as the default.
 */
using UnityEngine;

/// <summary>
/// 公会可用NPC
/// </summary>
public enum eGuildNPC
{
    None,
    Help,
    Item,
    Bag,
    Skill,
    Shop,
    HeroFixRecruit,
    SoulRecruit,
    Raid,
    WorldMap,
    Pub,
    Mail,
    AD,
    Chat,
    TOWN,
}
