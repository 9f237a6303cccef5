/*
 * Turns a server animation-play notice into a call on MsgHandler, with the battle actor found by
 * target and the wrapped position and angle; an unknown target logs and stops.
 */
using UnityEngine;
using Proto_JavaNet;

public partial class CClientHandleMessage
{
    void HandleAnimationPlay(CNetRecvMsg msg)
    {
        S2CAnimationPlayNotify apn = msg.DeSerializeProtocol<S2CAnimationPlayNotify>();
        GameActor actor = GameWorld.GlobalBattle.GetGameActorByTarget(apn.target);
        if (actor == null)
        {
            Debug.LogError(string.Empty);
            return;
        }
        MsgHandler.doAnimationPlayResult(actor, apn.animId, apn.animTime, new ServerPoint(apn.position), new ServerAngle(apn.angle));
    }
}
