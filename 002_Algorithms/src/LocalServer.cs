/*
 * Stands in for the remote server in offline play. Process routes each client command by code to a
 * server-side manager singleton, and those managers answer through SendResposeToClient or the
 * common result helpers. Replies are serialized and posted to CNetManager as if they had arrived
 * from the network. After a non-battle command the game is saved, but only when a guild is logged
 * in; battle commands return early because battle saves its own data at settlement. Commands meant
 * only for other players are ignored, and unknown ones are logged and dropped.
 */
using UnityEngine;
using Proto_JavaNet;

/// <summary>
/// 单机模式的服务器: 客户端发的消息交给各个Server*Manager处理, 回复像服务器的回复一样
/// 序列化后放进收包队列, 下一帧在主线程由CClientHandleMessage处理; 处理后存档
/// </summary>
public class LocalServer
{
    public static void Process(int cmdCode, object msg)
    {
        // The code is cast to CmdCode once for the switch, and each case casts msg to its own
        // request type; a msg of the wrong type throws.
        switch ((CmdCode)cmdCode)
        {
            // Cases that break fall through to the save at the end of the method; the battle cases
            // below return and skip it.
            case CmdCode.GAME_CREATE_HERO:
                Singleton<ServerGuildManager>.Instance.ProcessCreateHero(cmdCode, (C2SHeroCreate)msg);
                break;
            case CmdCode.GAME_PRIME_LOGIN:
                Singleton<ServerGuildManager>.Instance.ProcessLogin(cmdCode, (C2SGuildLogin)msg);
                break;
            case CmdCode.PRIME_SET_FIGTH_HERO:
                Singleton<ServerHeroManager>.Instance.ProcessSetFightHero(cmdCode, (C2SSetFithtHero)msg);
                break;
            case CmdCode.ITEM_SELL:
                Singleton<ServerItemManager>.Instance.ProcessItemSell(cmdCode, (C2SItemSell)msg);
                break;
            case CmdCode.ITEM_EQUIP:
                Singleton<ServerItemManager>.Instance.ProcessItemEquip(cmdCode, (C2SItemEquip)msg);
                break;
            case CmdCode.ITEM_EQUIP_AUTO:
                Singleton<ServerItemManager>.Instance.ProcessItemEquipAuto(cmdCode, (C2SItemEquipAuto)msg);
                break;
            case CmdCode.ITEM_COMPOSITEN:
                Singleton<ServerItemManager>.Instance.ProcessItemCompose(cmdCode, (C2SItemCompositen)msg);
                break;
            case CmdCode.ITEM_CLEAN_NEW_TAG:
                Singleton<ServerItemManager>.Instance.ProcessItemCleanNewFlag(cmdCode, (C2SCleanItemNewTag)msg);
                break;
            case CmdCode.HERO_SKILL_LEARN:
                Singleton<ServerSkillManager>.Instance.ProcessSkillLearn(cmdCode, (C2SHeroSkillLearn)msg);
                break;
            case CmdCode.HERO_SKILL_RESET:
                Singleton<ServerSkillManager>.Instance.ProcessSkillReset(cmdCode, (C2SHeroSkillReset)msg);
                break;
            case CmdCode.HERO_SKILL_SET_POS:
                Singleton<ServerSkillManager>.Instance.ProcessSkillSetPos(cmdCode, (C2SSetHeroSkillPos)msg);
                break;
            case CmdCode.TASK_LIST:
                Singleton<ServerTaskManager>.Instance.ProcessGetTaskList(cmdCode, (C2STaskList)msg);
                break;
            // 战斗在结算时(ServerBattleManager.EndBattle)自己存档, 战斗中每个讯息不必存
            case CmdCode.BATTLE_ENTER_ROOM:
                Singleton<ServerBattleManager>.Instance.ProcessEnterRoom(cmdCode, (C2SEnterRoom)msg);
                return;
            case CmdCode.BATTLE_EVENT:
                Singleton<ServerBattleManager>.Instance.ProcessBattleEvent(cmdCode, (C2SEvent)msg);
                return;
            case CmdCode.BATTLE_SKILL:
                Singleton<ServerBattleManager>.Instance.ProcessSkill(cmdCode, (C2SSkill)msg);
                return;
            case CmdCode.BATTLE_BATTLE_SYNC:
                Singleton<ServerBattleManager>.Instance.ProcessBattleSync(cmdCode, (C2SEmptyMessage)msg);
                return;
            case CmdCode.BATTLE_AREA_TRIGGER:
                Singleton<ServerBattleManager>.Instance.ProcessAreaTrigger(cmdCode, (C2SAreaTriggle)msg);
                return;
            case CmdCode.BATTLE_LEAVE:
                Singleton<ServerBattleManager>.Instance.ProcessBattleLeave(cmdCode, (C2SBattleLeave)msg);
                return;
            case CmdCode.BATTLE_STIFF_SYNC:
            case CmdCode.BATTLE_DESTRUCTION_BROKEN:
                return;    // 告诉别的玩家的, 单机没有别人
            default:
                // Unknown commands log a warning and return without saving or replying.
                Debug.LogWarning("LocalServer: no local handler for cmd " + (CmdCode)cmdCode);
                return;
        }
        // The save is skipped while no guild is loaded.
        if (GameWorld.MyGuild != null)
        {
            Singleton<SaveLoad>.Instance.SaveGame();
        }
    }

    public static void SendCommontSuccess(int cmdCode)
    {
        // Success is reported as result 0 under the COMMON_RESULT command, carrying the code of
        // the command it answers.
        S2CCommontMsg msg = new S2CCommontMsg();
        msg.cmdCode = cmdCode;
        msg.result = 0;
        SendResposeToClient((int)CmdCode.COMMON_RESULT, msg);
    }

    public static void SendCommontError(int cmdCode, string resultInfo)
    {
        S2CCommontMsg msg = new S2CCommontMsg();
        msg.cmdCode = cmdCode;
        // Errors use result 1 and carry the text in resultInfo.
        msg.result = 1;
        msg.resultInfo = resultInfo;
        SendResposeToClient((int)CmdCode.COMMON_RESULT, msg);
    }

    public static void SendResposeToClient(int cmdCode, object msg)
    {
        // The reply is serialized to bytes and posted as a received message, so the client reads
        // it the same way as a network packet.
        CNetManager.Post(new CNetRecvMsg(cmdCode, CNetFrame.Serialize(msg)));
    }
}
