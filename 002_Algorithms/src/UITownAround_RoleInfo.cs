/// <summary>
/// Serializable grid handle that shows a list of GameGuild values in role-info cells.
/// </summary>
[System.Serializable]
public class UITownAround_RoleInfo : UIGridWithValueHandle<UITownAround_Cell_RoleInfo, GameGuild>
{
}
