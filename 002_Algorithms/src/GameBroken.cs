/// <summary>
/// 战斗中服务器同步的破坏物, BrokenID对应地图上MapObjectControl的ID
/// </summary>
public class GameBroken : GameActor
{
    public GameBroken()
    {
        type = ACTOR_TYPE.TYPE_DESTRUCTION;
    }

    /// <summary>
    /// Reads the same value as RoleID; no separate field holds the breakable's ID.
    /// </summary>
    public int BrokenID
    {
        get { return RoleID; }
    }
}
