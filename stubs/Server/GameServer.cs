// Stand-in for the studio's game server (plain: accounts in memory, one lock over all of them).
// It speaks the client's wire (Game.WireCodec) and implements the remote interfaces the client
// calls: IPlayerNetObject on each connection, IPlayer and IWorldPlayerFromClient on each player.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Game;
using Game.Data;
using Game.NetObject;

namespace Server
{
    class GameServer
    {
        public readonly RemotingTypeCatchMgr types = new RemotingTypeCatchMgr();
        public readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        public readonly Dictionary<string, DevicesDetailData> devices = new Dictionary<string, DevicesDetailData>();
        public readonly Dictionary<string, int> gifts = new Dictionary<string, int>();
        readonly DateTime openTime = DateTime.Now;
        readonly string shareUrl;

        public GameServer(Dictionary<string, string> settings)
        {
            types.RegAssembly(typeof(IPlayer).Assembly);
            settings.TryGetValue("share-url", out shareUrl);
            foreach (KeyValuePair<string, string> pair in settings)
            {
                if (pair.Key.StartsWith("gift."))
                {
                    gifts[pair.Key.Substring(5)] = int.Parse(pair.Value);
                }
            }
        }

        public void Run(TcpListener listener)
        {
            while (true)
            {
                new Thread(new Connection(this, listener.AcceptTcpClient()).Run) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Names need 3 characters at least, as the client's own check, and must be free.
        /// </summary>
        public eCreatePlayerResult CheckName(string nick)
        {
            if (nick.Length < 3)
            {
                return eCreatePlayerResult.LengthError;
            }
            foreach (Account a in accounts.Values)
            {
                if (a.data.baseInfo.name == nick)
                {
                    return eCreatePlayerResult.SameName;
                }
            }
            return eCreatePlayerResult.Success;
        }

        /// <summary>
        /// A new player: level 1 (the client's first level), no gold (the client names no starting
        /// gold) and StaticManager.BaseMaxSlot (2) skin slots holding skins 1 and 2, the first worn.
        /// </summary>
        public Account Create(string account, string nick)
        {
            PlayerInfo info = new PlayerInfo { account = account, guid = Guid.NewGuid(), name = nick, user_id = accounts.Count + 1, level = 1, maxslot = 2 };
            Account a = new Account(this);
            a.data = new PlayerAsyncData { baseInfo = info, ServerOpenTime = openTime, items = new Dictionary<int, List<int>>(), fairskins = new List<int> { 1, 2 }, shareUrl = shareUrl };
            accounts[account] = a;
            return a;
        }
    }

    /// <summary>
    /// One client connection: it verifies the account, creates the player, logs it in and carries
    /// its calls. Heartbeats are echoed.
    /// </summary>
    class Connection : IPlayerNetObject
    {
        readonly GameServer server;
        readonly TcpClient client;
        readonly Stream stream;
        string accountName;
        public Account account;

        public Connection(GameServer server, TcpClient client)
        {
            this.server = server;
            this.client = client;
            stream = client.GetStream();
        }

        public void Run()
        {
            BinaryReader r = new BinaryReader(stream);
            try
            {
                while (true)
                {
                    byte[] frame = WireCodec.ReadFrame(r);
                    lock (server)
                    {
                        Handle(WireCodec.Decode(frame, server.types));
                    }
                }
            }
            catch (Exception e)
            {
                if (!(e is IOException))
                {
                    Console.WriteLine(e);
                }
            }
            lock (server)
            {
                client.Close();
                if (account != null && account.conn == this)
                {
                    account.conn = null;
                }
            }
        }

        void Handle(MessageCall msg)
        {
            if (msg.kind == WireCodec.Beat)
            {
                Send(msg);
                return;
            }
            object target = msg.iface == typeof(IPlayerNetObject).FullName ? this : (object)account;
            if (msg.kind != WireCodec.Call || target == null)
            {
                return;
            }
            if (target == account && msg.serial != 0)
            {
                account.nextRecive = msg.serial + 1;
            }
            object ret = server.types.Invoke(target, msg);
            if (msg.serial != 0)
            {
                Send(new MessageCall { kind = WireCodec.Result, serial = msg.serial, iface = msg.iface, args = new object[] { ret } });
            }
        }

        public void Send(MessageCall msg)
        {
            try
            {
                WireCodec.Write(stream, msg);
            }
            catch (IOException)
            {
                // The connection's reader ends it.
            }
        }

        void Call(string method, params object[] args)
        {
            Send(new MessageCall { kind = WireCodec.Call, iface = typeof(IClientNetObject).FullName, method = method, args = args });
        }

        void LoginAs(Account a, string method, object arg)
        {
            if (a.conn != null && a.conn != this)
            {
                a.conn.account = null;
            }
            a.conn = this;
            account = a;
            Call(method, arg);
            Call(nameof(IClientNetObject.SysTime), DateTime.Now);
        }

        public void SendDevices(DevicesData dev)
        {
            if (!server.devices.ContainsKey(dev.devices))
            {
                Call(nameof(IClientNetObject.GetDeviceDetail));
            }
        }

        public void ClientReturnDevice(DevicesData dev, DevicesDetailData detail)
        {
            server.devices[dev.devices] = detail;
        }

        public void ClientLog(LogLevel level, string log)
        {
            Console.WriteLine("client {0} {1}: {2}", accountName, level, log);
        }

        /// <summary>
        /// A new account is asked to create its player; a known one logs in. A reconnect (not
        /// fastlogin, with the player's guid) resumes when the client has every message sent to
        /// it: ReLogin gives the serial of the next call expected, and the client sends its
        /// unanswered calls again. Otherwise the client must log in afresh (ToLogin).
        /// </summary>
        public void Verify(bool fastlogin, uint nextReciveID, Dictionary<string, string> plInfo)
        {
            Account a;
            string guid;
            plInfo.TryGetValue("account", out accountName);
            if (string.IsNullOrEmpty(accountName))
            {
                Call(nameof(IClientNetObject.VerifyCallBack), VerifyError.AccountIsNull);
            }
            else if (!server.accounts.TryGetValue(accountName, out a))
            {
                Call(nameof(IClientNetObject.RequestCreatePlayer));
            }
            else if (fastlogin)
            {
                a.nextRecive = a.nextPush = 1;
                LoginAs(a, nameof(IClientNetObject.Login), a.data);
            }
            else if (plInfo.TryGetValue("guid", out guid) && guid == a.data.baseInfo.guid.ToString() && nextReciveID == a.nextPush)
            {
                LoginAs(a, nameof(IClientNetObject.ReLogin), a.nextRecive);
            }
            else
            {
                Call(nameof(IClientNetObject.ToLogin));
            }
        }

        public void CreatePlayer(string nick)
        {
            if (accountName == null || server.accounts.ContainsKey(accountName))
            {
                return;
            }
            eCreatePlayerResult res = server.CheckName(nick);
            if (res != eCreatePlayerResult.Success)
            {
                Call(nameof(IClientNetObject.CreatePlayerResult), (int)res, Guid.Empty);
                return;
            }
            Account a = server.Create(accountName, nick);
            Call(nameof(IClientNetObject.CreatePlayerResult), 0, a.data.baseInfo.guid);
            LoginAs(a, nameof(IClientNetObject.Login), a.data);
        }
    }
}
