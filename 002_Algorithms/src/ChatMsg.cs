/*
 * Keeps a static cache of the most recent chat messages, at most MAX_CACHE_NUM (40). AddChatMsg
 * copies a network ChatMsgInfo into a new ChatMsg, drops the oldest entries from the front until
 * there is room, and then appends the new one. Only the sender name, channel and text are exposed.
 */
using System.Collections.Generic;

public class ChatMsg
{
    
    /// <summary>
    /// 聊天信息缓存列表
    /// </summary>
    public static List<ChatMsg> GetCacheChatList()
    {
        // Returns the live static list, not a copy, so callers see later additions and removals.
        return cacheChatMsgList;
    }


    public static ChatMsg AddChatMsg(Proto_JavaNet.ChatMsgInfo data)
    {
        ChatMsg n = new ChatMsg();
        n.updateData(data);
        // A loop, not a single removal, so an oversized cache is trimmed back under the limit
        // before the append.
        while (cacheChatMsgList.Count >= MAX_CACHE_NUM)
        {
            cacheChatMsgList.RemoveAt(0);
        }
        cacheChatMsgList.Add(n);
        return n;
    }
    


    /// <summary>
    /// 聊天信息缓存列表
    /// </summary>
    private static List<ChatMsg> cacheChatMsgList = new List<ChatMsg>();

    private static int MAX_CACHE_NUM = 40;

    private long m_sender_guild_id = 0;

    private string m_sender_name = null;

    private string chat_text = null;

    private byte[] chat_voice_data = null;

    int m_map_id;

    e_type_ChatChannel channel;

    private void updateData(Proto_JavaNet.ChatMsgInfo data)
    {
        m_sender_guild_id = data.sendPlayerId;
        m_sender_name = data.sendMsgName;
        chat_text = data.textMsgContent;
        chat_voice_data = data.voiceMsgContent;
        m_map_id = data.mapId;
        // The channel is cast from the numeric chatType with no range check.
        channel = (e_type_ChatChannel)data.chatType;
    }

   
    public ChatMsg()
    {

    }

    public string SenderName
    {
        get { return m_sender_name; }
    }
    public e_type_ChatChannel Channel
    {
        get { return channel; }
    }
    public string Text
    {
        get { return chat_text; }
    }

}
