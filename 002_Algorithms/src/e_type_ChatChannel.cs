/// <summary>
/// Channels valued 0 to 7 in order, with Channel_None at 0 as the default.
/// </summary>
public enum e_type_ChatChannel
{
    Channel_None,
    Channel_World,
    Channel_Area,
    Channel_Team,
    Channel_Trade,
    Channel_Private,
    Channel_Country,   //国家
    Channel_Legion,       //军队
}
