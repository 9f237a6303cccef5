// Stand-in for the game's servers: platform login, server list and game on one loopback port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Proto_JavaNet;

namespace GameServer
{
    /// <summary>
    /// Listens on 127.0.0.1:port and speaks the client's frames (CNetFrame). Each connection is read on its
    /// own thread; every request is handled under one lock, so the game state needs no other guard.
    /// </summary>
    public partial class Server : IDisposable
    {
        public const string HOST = "127.0.0.1";

        readonly int mPort;
        readonly Tables mTables;
        readonly object mLock = new object();
        readonly Dictionary<int, Action<Session, CNetRecvMsg>> mHandlers = new Dictionary<int, Action<Session, CNetRecvMsg>>();
        readonly List<Session> mSessions = new List<Session>();
        readonly Random mRandom = new Random();
        TcpListener mListener;

        public Server(int iPort, string iResourcesDir = null)
        {
            mPort = iPort;
            mTables = new Tables(iResourcesDir ?? Tables.FindResources());
            RegisterLogin();
            RegisterHero();
            RegisterItem();
            RegisterBattle();
            RegisterScene();
            RegisterSocial();
            RegisterMarket();
        }

        public int Port
        {
            get { return mPort; }
        }

        public void Start()
        {
            mListener = new TcpListener(IPAddress.Parse(HOST), mPort);
            mListener.Start();
            Thread thread = new Thread(Accept);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
            if (mListener != null)
                mListener.Stop();
            lock (mLock)
            {
                foreach (Session session in mSessions.ToArray())
                    session.Close();
            }
        }

        /// <summary>
        /// A notice to every player online (GAME_PUSH_NOTICE).
        /// </summary>
        public void Notice(string iText)
        {
            lock (mLock)
            {
                S2CNoticeInfo notice = new S2CNoticeInfo { type = (int)e_tyep_NoticeMsg.Notice_system, contentl = iText };
                foreach (Session session in mSessions)
                {
                    if (session.Account != null)
                        session.Send(CmdCode.GAME_PUSH_NOTICE, notice);
                }
            }
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = mListener.AcceptTcpClient();
                    Session session = new Session(client);
                    lock (mLock)
                        mSessions.Add(session);
                    Thread thread = new Thread(Receive);
                    thread.IsBackground = true;
                    thread.Start(session);
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        void Receive(object iSession)
        {
            Session session = (Session)iSession;
            MemoryStream pending = new MemoryStream();
            List<CNetRecvMsg> frames = new List<CNetRecvMsg>();
            byte[] buffer = new byte[8192];
            try
            {
                NetworkStream stream = session.Client.GetStream();
                int count;
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    CNetFrame.Cut(pending, buffer, count, frames);
                    lock (mLock)
                    {
                        foreach (CNetRecvMsg frame in frames)
                            Handle(session, frame);
                    }
                    frames.Clear();
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            lock (mLock)
            {
                mSessions.Remove(session);
                Leave(session);
                session.Close();
            }
        }

        void Handle(Session iSession, CNetRecvMsg iMsg)
        {
            Action<Session, CNetRecvMsg> handler;
            if (!mHandlers.TryGetValue(iMsg.m_nMsgID, out handler))
            {
                Console.WriteLine("GameServer: no handler for cmd " + (CmdCode)iMsg.m_nMsgID);
                return;
            }
            try
            {
                handler(iSession, iMsg);
            }
            catch (Exception e)
            {
                Console.WriteLine("GameServer: cmd " + (CmdCode)iMsg.m_nMsgID + " failed: " + e);
                iSession.Fail((CmdCode)iMsg.m_nMsgID, e.Message);
            }
        }

        /// <summary>
        /// A handler for a request that needs no game login (platform and login commands).
        /// </summary>
        void OnAny<T>(CmdCode iCmd, Action<Session, T> iHandler)
        {
            mHandlers[(int)iCmd] = (s, m) => iHandler(s, m.DeSerializeProtocol<T>());
        }

        /// <summary>
        /// A handler for a request of a player in the game: the session's account with its guild.
        /// </summary>
        void On<T>(CmdCode iCmd, Action<Account, T> iHandler)
        {
            mHandlers[(int)iCmd] = (s, m) =>
            {
                if (s.Account == null || s.Account.Guild == null)
                {
                    s.Fail(iCmd, "not logged in");
                    return;
                }
                iHandler(s.Account, m.DeSerializeProtocol<T>());
            };
        }
    }

    /// <summary>
    /// One client connection and the account logged in on it.
    /// </summary>
    public class Session
    {
        public readonly TcpClient Client;
        public Account Account;

        public Session(TcpClient iClient)
        {
            Client = iClient;
        }

        public void Send(CmdCode iCmd, object iMsg)
        {
            try
            {
                CNetFrame.Write(Client.GetStream(), (int)iCmd, iMsg);
            }
            catch (Exception e) when (e is IOException || e is InvalidOperationException || e is ObjectDisposedException)
            {
                Close();
            }
        }

        public void Ok(CmdCode iCmd)
        {
            Send(CmdCode.COMMON_RESULT, new S2CCommontMsg { cmdCode = (int)iCmd, result = 0 });
        }

        public void Fail(CmdCode iCmd, string iInfo)
        {
            Send(CmdCode.COMMON_RESULT, new S2CCommontMsg { cmdCode = (int)iCmd, result = 1, resultInfo = iInfo });
        }

        public void Close()
        {
            Client.Close();
        }
    }
}
