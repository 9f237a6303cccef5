/// <summary>
/// Serializable grid handle that shows a list of GameGuild values in store-info cells.
/// </summary>
[System.Serializable]
public class UITownAround_StoreInfo : UIGridWithValueHandle<UITownAround_Cell_StoreInfo, GameGuild>
{
}
