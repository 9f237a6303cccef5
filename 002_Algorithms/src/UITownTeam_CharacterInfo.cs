/*
 * Serializable grid of role-info cells bound to GameGuild values. It adds nothing to its base.
 */
using System;
using UnityEngine;

[System.Serializable]
public class UITownTeam_CharacterInfo : UIGridWithValueHandle<UITownTeam_Cell_RoleInfo, GameGuild>
{
}
