/// <summary>
/// Actor kinds numbered from 1, and push message commands numbered from 0.
/// </summary>
public enum ACTOR_TYPE
{
	TYPE_PLAYER = 1,
	TYPE_NPC = 2,
    TYPE_DESTRUCTION = 3,//破坏物
}

public enum PushMessageType
{
	CMD_NORMAL,
	CMD_ADD_FRIEND,
	CMD_ADD_TEAM,
	CMD_PK,
    CMD_CONTINUE_STALL,
}
