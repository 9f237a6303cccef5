/// <summary>
/// Controller registry contract: add a role, look up controllers by role ID or NPC global ID, and
/// remove one.
/// </summary>
public interface IUnityObjectManager
{
    bool CreateNewRoleInGame(GameActor iGameActor);     // 在游戏中添加一个新的Role

    RoleController GetRoleController(int iRoleID);      // 获得某个角色对象
    RoleController GetNPCController(int iGlobalID);

    bool RemoveController(RoleController iController);
}
