/// <summary>
/// Background music keyed by explicit identifiers; None is -1, below every identifier.
/// </summary>
public enum eSound_BGM
{
    None = -1,
     MainMenu = 7100016,
     GetNewHero = 7100186
}
