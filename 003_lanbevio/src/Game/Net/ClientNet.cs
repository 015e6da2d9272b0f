using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Game
{
    /// <summary>
    /// A connection to a server: frames of WireCodec over TCP. The socket connects and is read on
    /// background tasks; Update handles what arrived, on the main thread. Frames for no sender or
    /// receiver of this object go on to Next, which writes through this connection.
    /// </summary>
    public class NetChannelSink : NetQueueBaseObject
    {
        static readonly byte[] sConnected = new byte[0];
        readonly ConcurrentQueue<(TcpClient, byte[])> mArrived = new ConcurrentQueue<(TcpClient, byte[])>();
        TcpClient mClient;
        NetworkStream mStream;
        IMessageSink mNext;
        protected string mAddr;
        protected long mLastConnect, mLastRecive;

        public NetChannelSink(MemoryPool pool, RemotingTypeCatchMgr remotingTypes)
            : base(pool, remotingTypes, eNetQueueType.crossServer, 0, 0)
        {
        }

        public bool IsConnected
        {
            get
            {
                return mStream != null;
            }
        }

        /// <summary>
        /// True from Connect until the socket closes.
        /// </summary>
        protected bool IsOpen
        {
            get
            {
                return mClient != null;
            }
        }

        public IMessageSink Next
        {
            get
            {
                return mNext;
            }
            set
            {
                if (mNext != null)
                {
                    mNext.Prev = null;
                }
                mNext = value;
                if (value != null)
                {
                    value.Prev = this;
                }
            }
        }

        /// <summary>
        /// addr is "host:port". OnConnected follows in Update once the socket is up.
        /// </summary>
        public void Connect(string addr)
        {
            Close();
            mAddr = addr;
            mLastConnect = Environment.TickCount64;
            TcpClient client = mClient = new TcpClient();
            int colon = addr.LastIndexOf(':');
            string host = addr.Substring(0, colon);
            int port = int.Parse(addr.Substring(colon + 1));
            Task.Run(() =>
            {
                try
                {
                    client.Connect(host, port);
                    mArrived.Enqueue((client, sConnected));
                    BinaryReader r = new BinaryReader(client.GetStream());
                    while (true)
                    {
                        mArrived.Enqueue((client, WireCodec.ReadFrame(r)));
                    }
                }
                catch (Exception)
                {
                    // Refused, closed or reset: Update closes this side.
                    mArrived.Enqueue((client, null));
                }
            });
        }

        public void Close()
        {
            if (mClient == null)
            {
                return;
            }
            bool wasConnected = IsConnected;
            mClient.Close();
            mClient = null;
            mStream = null;
            if (wasConnected)
            {
                OnClose();
            }
        }

        public override bool Write(MessageCall msg)
        {
            if (mStream == null)
            {
                return false;
            }
            try
            {
                WireCodec.Write(mStream, msg);
                return true;
            }
            catch (IOException)
            {
                // The reader sees the broken socket too and closes it.
                return false;
            }
        }

        public override void Recive(MessageCall msg)
        {
            if (Handle(msg))
            {
                return;
            }
            if (mNext != null)
            {
                mNext.Recive(msg);
            }
            else
            {
                MyLog.LogWarning("no reciver for {0}.{1}", msg.iface, msg.method);
            }
        }

        public virtual void Update(TimeInfo t)
        {
            (TcpClient, byte[]) e;
            while (mArrived.TryDequeue(out e))
            {
                if (e.Item1 != mClient)
                {
                    // Left over from a socket already closed.
                }
                else if (e.Item2 == null)
                {
                    MyLog.Log("{0} closed", mAddr);
                    Close();
                }
                else if (e.Item2 == sConnected)
                {
                    mStream = mClient.GetStream();
                    mLastRecive = Environment.TickCount64;
                    OnConnected();
                }
                else
                {
                    mLastRecive = Environment.TickCount64;
                    MessageCall msg = WireCodec.Decode(e.Item2, remotingTypes);
                    if (msg.kind != WireCodec.Beat)
                    {
                        Recive(msg);
                    }
                }
            }
        }

        protected virtual void OnConnected()
        {
        }

        protected virtual void OnClose()
        {
        }
    }

    /// <summary>
    /// The client's connection to the game server: it reconnects to the last address every
    /// SetReConnectInterval seconds while closed (0: never), sends a heartbeat every
    /// SetActiveCycleTime seconds and closes when nothing came for SetReciveActiveTimeOut seconds
    /// (0: no heartbeat, no time-out). The two strings are taken for the callers' sake.
    /// </summary>
    public class ClientNet : NetChannelSink
    {
        int mReConnectInterval, mActiveCycle, mReciveTimeOut;
        long mLastBeat;

        public ClientNet(MemoryPool pool, RemotingTypeCatchMgr remotingTypes, string s, string name)
            : base(pool, remotingTypes)
        {
        }

        public void SetReConnectInterval(int seconds)
        {
            mReConnectInterval = seconds;
        }

        public void SetActiveCycleTime(int seconds)
        {
            mActiveCycle = seconds;
        }

        public void SetReciveActiveTimeOut(int seconds)
        {
            mReciveTimeOut = seconds;
        }

        /// <summary>
        /// Reconnects at once when closed and reconnecting is on.
        /// </summary>
        public void UpdateReConnect()
        {
            if (mReConnectInterval > 0 && mAddr != null && !IsOpen)
            {
                Connect(mAddr);
            }
        }

        public override void Update(TimeInfo t)
        {
            base.Update(t);
            long now = Environment.TickCount64;
            if (IsConnected && mActiveCycle > 0 && now - mLastBeat >= mActiveCycle * 1000L)
            {
                mLastBeat = now;
                Write(new MessageCall { kind = WireCodec.Beat });
            }
            if (IsConnected && mReciveTimeOut > 0 && now - mLastRecive > mReciveTimeOut * 1000L)
            {
                MyLog.Log("{0} time-out", mAddr);
                Close();
            }
            if (now - mLastConnect >= mReConnectInterval * 1000L)
            {
                UpdateReConnect();
            }
        }
    }
}
