/*
 * Wraps an S2CMessageBox in a read-only object built by CreatePushMessage, which copies its id,
 * content and options.
 */
using System.Collections.Generic;

/// <summary>
/// 服务器推送的二次确认框
/// </summary>
public class PushMessage
{
    private int m_messageId;
    private string m_content;
    private List<string> m_optionList = new List<string>();

    public static PushMessage CreatePushMessage(Proto_JavaNet.S2CMessageBox data)
    {
        PushMessage msg = new PushMessage();
        msg.m_messageId = data.id;
        msg.m_content = data.content;
        // Options are appended in received order, so index i of OptionList is the index a reply
        // sends for the i-th option; the getter returns this live list.
        msg.m_optionList.AddRange(data.options);
        return msg;
    }

    public int MessageId
    {
        get { return m_messageId; }
    }

    public string Content
    {
        get { return m_content; }
    }

    /// <summary>
    /// 选项文字, 回复时发送所选的序号
    /// </summary>
    public List<string> OptionList
    {
        get { return m_optionList; }
    }
}
