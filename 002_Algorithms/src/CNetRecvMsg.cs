/// <summary>
/// 收到的一个网络消息: 协议号和protobuf包体
/// </summary>
public class CNetRecvMsg
{
    public int m_nMsgID;
    public byte[] m_Body;

    public CNetRecvMsg(int msgID, byte[] body)
    {
        m_nMsgID = msgID;
        m_Body = body;
    }

    /// <summary>
    /// Decodes m_Body again on each call through the shared serializer and casts the result to T.
    /// </summary>
    public T DeSerializeProtocol<T>()
    {
        return (T)CNetFrame.Deserialize(m_Body, typeof(T));
    }
}
