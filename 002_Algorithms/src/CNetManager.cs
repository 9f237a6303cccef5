/*
 * Keeps one TCP connection: Connect starts a background thread that reads bytes, cuts them into
 * frames and queues each one under m_Lock. Update, on the main thread, drains the queue into the
 * registered handler, shows any loss error and sends a heartbeat every 10 seconds. The receive
 * thread or a failed send reports loss only for the client it used, so closing or replacing the
 * connection ends the old thread without a prompt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Proto_JavaNet;

/// <summary>
/// 与服务器的TCP连接: 收包线程把完整的包放进队列, 主线程每帧交给逻辑处理; 心跳; 断线提示
/// </summary>
public static class CNetManager
{
    private const float HEART_BEAT_TIME = 10f;   //心跳间隔(秒)
    /// <summary>
    /// Milliseconds passed to Task.Wait while connecting.
    /// </summary>
    private const int CONNECT_TIMEOUT = 5000;

    private static ILogicHandleMessage m_Handler;
    private static Queue<CNetRecvMsg> m_RecvQueue = new Queue<CNetRecvMsg>();
    private static object m_Lock = new object();

    private static TcpClient m_Client;
    private static string m_Host;
    private static int m_nPort;
    private static float m_fHeartBeatTime;
    /// <summary>
    /// Lost sets this on any thread, and Update takes and clears it so the prompt appears on the
    /// main thread.
    /// </summary>
    private static string m_LostError;

    public static void RegisterHandler(ILogicHandleMessage handler)
    {
        m_Handler = handler;
    }

    public static bool IsConnected(string host, int port)
    {
        return m_Client != null && m_Host == host && m_nPort == port;
    }

    /// <summary>
    /// 连接服务器, 已有的连接先断开
    /// </summary>
    public static bool Connect(string host, int port)
    {
        // Nulling m_Client first turns the old receive thread's later Lost call into a no-op.
        Close();
        TcpClient client = new TcpClient();
        try
        {
            if (!client.ConnectAsync(host, port).Wait(CONNECT_TIMEOUT))
            {
                // A timeout becomes a SocketException, so it takes the same path that closes the
                // client and shows the prompt.
                throw new SocketException((int)SocketError.TimedOut);
            }
        }
        catch (Exception e)
        {
            client.Close();
            ShowLost(host + ":" + port + " " + e.Message);
            return false;
        }
        lock (m_Lock)
        {
            m_Client = client;
            m_Host = host;
            m_nPort = port;
        }
        m_fHeartBeatTime = Time.realtimeSinceStartup;
        // The thread gets its own client as state, so its Lost calls count only while that client
        // is current.
        Thread thread = new Thread(Receive);
        thread.IsBackground = true;
        thread.Start(client);
        return true;
    }

    public static void Close()
    {
        TcpClient client;
        lock (m_Lock)
        {
            client = m_Client;
            m_Client = null;
            m_Host = null;
        }
        if (client != null)
        {
            client.Close();
        }
    }

    public static void Send(CmdCode cmd, object msg)
    {
        // The field is read once into a local, so a concurrent Lost that clears m_Client cannot
        // change the client used here.
        TcpClient client = m_Client;
        if (client == null)
        {
            Debug.LogError("CNetManager.Send() not connected, cmd = " + cmd);
            return;
        }
        try
        {
            CNetFrame.Write(client.GetStream(), (int)cmd, msg);
        }
        catch (Exception e)
        {
            Lost(client, e.Message);
        }
    }

    /// <summary>
    /// 放入一个收到的消息, 下一帧在主线程处理
    /// </summary>
    public static void Post(CNetRecvMsg msg)
    {
        lock (m_Lock)
        {
            m_RecvQueue.Enqueue(msg);
        }
    }

    /// <summary>
    /// 每帧调用: 处理收到的消息, 发心跳
    /// </summary>
    public static void Update()
    {
        // Messages are copied out under the lock so handlers run without holding it. Messages
        // posted meanwhile wait for the next Update.
        List<CNetRecvMsg> msgList = new List<CNetRecvMsg>();
        string lostError;
        lock (m_Lock)
        {
            msgList.AddRange(m_RecvQueue);
            m_RecvQueue.Clear();
            lostError = m_LostError;
            m_LostError = null;
        }
        for (int i = 0; i < msgList.Count; i++)
        {
            // 每个讯息都要送到它的处理者，不论前一个出了什么错
            try
            {
                m_Handler.ClientHandleMessage(msgList[i]);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
        // Messages that arrived before a disconnect are handled before the loss prompt.
        if (lostError != null)
        {
            ShowLost(lostError);
        }
        // Example: after connecting at 100 s, an Update at 109.9 s sends nothing, and one at 110 s
        // sends and resets the timer to 110.
        if (m_Client != null && Time.realtimeSinceStartup - m_fHeartBeatTime >= HEART_BEAT_TIME)
        {
            m_fHeartBeatTime = Time.realtimeSinceStartup;
            Send(CmdCode.COMMON_HEART_BEAT, new C2SHeartBeatMeg());
        }
    }

    private static void Receive(object state)
    {
        TcpClient client = (TcpClient)state;
        MemoryStream pending = new MemoryStream();
        List<CNetRecvMsg> frames = new List<CNetRecvMsg>();
        byte[] buffer = new byte[8192];
        try
        {
            NetworkStream stream = client.GetStream();
            int count;
            // Read returns 0 when the server closes the connection. A bad frame length from Cut
            // lands in the catch instead.
            while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                CNetFrame.Cut(pending, buffer, count, frames);
                for (int i = 0; i < frames.Count; i++)
                {
                    Post(frames[i]);
                }
                frames.Clear();
            }
            Lost(client, "connection closed by server");
        }
        catch (Exception e)
        {
            Lost(client, e.Message);
        }
    }

    //断线: 主动关闭的连接不提示
    private static void Lost(TcpClient client, string error)
    {
        lock (m_Lock)
        {
            // A client already replaced or closed by Close or Connect is ignored. If Send and the
            // receive thread both fail, only the first call sets the error.
            if (client == null || client != m_Client)
            {
                return;
            }
            m_Client = null;
            m_Host = null;
            m_LostError = error;
        }
        client.Close();
    }

    private static void ShowLost(string error)
    {
        Debug.LogError("network: " + error);
        Singleton<MessageManager>.Instance.ShowInfo(Singleton<GameText>.Instance.GetText(eGameText.Msg_C_Network_Connect_Fail, error));
    }
}
