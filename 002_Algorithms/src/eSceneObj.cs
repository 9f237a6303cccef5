/// <summary>
/// Scene objects keyed by explicit identifiers; None is -1, which is outside that range.
/// </summary>
public enum eSceneObj
{
    None = -1,
    Guild3D = 2300017,
    WorldMap3D = 2300027,
    Guide3D = 2300037,
    CreateHero_StandAlone = 2300040
}
