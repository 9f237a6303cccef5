/// <summary>
/// Chat channels with All first, a small color set, and chat attachment kinds.
/// </summary>
public enum eChatChannel
{
	All, // 所有
	World, // 世界
	Country, // 阵营
	Army, // 军团
	Team, // 队伍
	Message, // 私聊
	Business, // 商业
}

public enum eColor
{
	Black,
	White,
	Red,
	Green,
	Gray,
	Gold,
}

public enum eChatAttachment
{
	Item,
	Mission,
	Business,
}
