/*
 * Each frame after Update, copies this anchor's world position and rotation onto the battle's main
 * player. It does nothing while there is no battle manager or main player.
 */
using UnityEngine;

/// <summary>
/// 把主角放到这个挂点上(怪物胜利动作时抓住主角)
/// </summary>
public class RequestPlayerTransform : MonoBehaviour
{
    void LateUpdate()
    {
        if (GameWorld.GlobalBattleManager == null)
        {
            return;
        }
        RoleController _Player = GameWorld.GlobalBattleManager.mainPlayer;
        if (_Player == null)
        {
            return;
        }
        _Player.transform.position = transform.position;
        _Player.transform.rotation = transform.rotation;
    }
}
