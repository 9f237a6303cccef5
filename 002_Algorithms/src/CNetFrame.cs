/*
 * Converts messages to and from frames: Write serializes a message and sends header plus body in
 * one write, while Cut appends received bytes to a pending stream that the caller keeps and emits
 * every complete frame. Any partial tail stays in pending for the next call, so Cut must be given
 * the bytes in arrival order.
 */
using System.Collections.Generic;
using System.IO;

/// <summary>
/// 网络包格式: 长度(int32, 其后的字节数 = 4 + 包体长度) + 协议号(int32) + protobuf包体, 整数为大端序
/// 客户端和服务器共用
/// </summary>
public static class CNetFrame
{
    public const int HEAD_SIZE = 8;

    private static ProtoSerializer m_Serializer = new ProtoSerializer();

    public static byte[] Serialize(object msg)
    {
        MemoryStream stream = new MemoryStream();
        if (msg != null)
        {
            m_Serializer.Serialize(stream, msg);
        }
        return stream.ToArray();
    }

    public static object Deserialize(byte[] body, System.Type type)
    {
        return m_Serializer.Deserialize(new MemoryStream(body), null, type);
    }

    /// <summary>
    /// 把一个消息写成一个包
    /// </summary>
    public static void Write(Stream stream, int msgID, object msg)
    {
        byte[] body = Serialize(msg);
        byte[] frame = new byte[HEAD_SIZE + body.Length];
        // A null message gives an empty body, so the frame is 8 bytes and its length field is 4.
        WriteInt(frame, 0, 4 + body.Length);
        WriteInt(frame, 4, msgID);
        body.CopyTo(frame, HEAD_SIZE);
        stream.Write(frame, 0, frame.Length);
        stream.Flush();
    }

    /// <summary>
    /// 收到的字节接在pending后, 切出所有完整的包; 不完整的包留在pending里等后面的字节
    /// </summary>
    public static void Cut(MemoryStream pending, byte[] data, int count, List<CNetRecvMsg> frames)
    {
        pending.Seek(0, SeekOrigin.End);
        pending.Write(data, 0, count);
        // GetBuffer can be longer than the data, so only the first pending.Length bytes count.
        byte[] buffer = pending.GetBuffer();
        int length = (int)pending.Length;
        int offset = 0;
        while (length - offset >= HEAD_SIZE)
        {
            int size = ReadInt(buffer, offset);
            if (size < 4)
            {
                throw new IOException("bad frame length " + size);
            }
            // Example: 25 bytes are pending and the first length reads 12, so that frame spans 16
            // bytes and offset becomes 16. A next length of 10 needs 14 bytes but only 9 remain,
            // so the loop stops.
            if (length - offset - 4 < size)
            {
                break;
            }
            int msgID = ReadInt(buffer, offset + 4);
            byte[] body = new byte[size - 4];
            System.Array.Copy(buffer, offset + HEAD_SIZE, body, 0, body.Length);
            frames.Add(new CNetRecvMsg(msgID, body));
            offset += 4 + size;
        }
        // The tail is copied out before SetLength(0) moves the position back to 0, then written
        // back so pending begins at the next header.
        byte[] rest = new byte[length - offset];
        System.Array.Copy(buffer, offset, rest, 0, rest.Length);
        pending.SetLength(0);
        pending.Write(rest, 0, rest.Length);
    }

    private static void WriteInt(byte[] buffer, int offset, int value)
    {
        buffer[offset] = (byte)(value >> 24);
        buffer[offset + 1] = (byte)(value >> 16);
        buffer[offset + 2] = (byte)(value >> 8);
        buffer[offset + 3] = (byte)value;
    }

    private static int ReadInt(byte[] buffer, int offset)
    {
        // A first byte of 0x80 or more yields a negative value, which Cut rejects as a bad length.
        return (buffer[offset] << 24) | (buffer[offset + 1] << 16) | (buffer[offset + 2] << 8) | buffer[offset + 3];
    }
}
