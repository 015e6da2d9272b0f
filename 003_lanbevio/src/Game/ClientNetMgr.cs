/*
 * Client side of the game server connection. The server calls into it through IClientNetObject,
 * and it sends to IPlayerNetObject through mSender. When a connection opens, OnConnected sends the
 * device info and a "Verify" request built from the platform SDK's login parameters. The server
 * then answers with calls such as Login, ReLogin, RequestCreatePlayer or CreatePlayerResult. Login
 * and ReLogin set Next to the player's message sink, which routes later incoming messages to
 * Player, and OnClose clears that route. Update keeps the loading UI open while the player's
 * message queue still has messages.
 */
namespace Game
{
    using Game.Data;
    using Game.Messages;
    using Game.NetObject;
    using Game.Period;
    using Game.UI;
    using static Game.MyLog;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using UnityEngine;

    public class ClientNetMgr : ClientNet, IClientNetObject, ISingleton
    {
        /// <summary>
        /// Set by the constructor and cleared by ClearSingleton, so the static singleton property
        /// is null before construction and after ClearSingleton.
        /// </summary>
        private static ClientNetMgr s_singleton;
        public IMessageSender mSender;
        private int mStartConnectTime;
        /// <summary>
        /// Seconds passed to SetReConnectInterval by the constructor and by StartIntervalReconnect;
        /// ServerBusy passes 0 instead.
        /// </summary>
        private int mConnectInterval = 2;
        /// <summary>
        /// Last text sent by SendClientLog. It only suppresses an immediate repeat: sending A, A,
        /// B, A posts A, B, A.
        /// </summary>
        private string lastSendLog = string.Empty;
        /// <summary>
        /// Handle to the loading UI, non-null only while it is open. CreatePlayerResult and Update
        /// both open it only when it is null, so it is never opened twice.
        /// </summary>
        private LoadHandel loadHand;

        public ClientNetMgr() : 
            base(MainLogic.singleton.pool_2K, GameRemotingTypeMgr.singleton, string.Empty, "client net")
        {
            s_singleton = this;
            // Registers this object as the handler for incoming IClientNetObject calls and keeps
            // the sender for outgoing IPlayerNetObject calls.
            base.AddReciver(typeof(IClientNetObject), this);
            this.mSender = base.AddSender(typeof(IPlayerNetObject));
            base.SetReConnectInterval(this.mConnectInterval);
        }

        public void ClearSingleton()
        {
            s_singleton = null;
            base.Close();
        }

        /// <summary>
        /// Opens the loading UI first, even on failure. Success returns at once, LengthError and
        /// SameName show an alert, and any other result shows nothing. Update closes the UI again
        /// once no player messages are queued.
        /// </summary>
        public void CreatePlayerResult(int iresult,System.Guid guid)
        {

            eCreatePlayerResult res = (eCreatePlayerResult)iresult;
            if(loadHand == null)
            {
                loadHand = Singleton<LoadingUIMgr>.singleton.Open();
            }
            if (res == eCreatePlayerResult.Success)
            {
                return;
            }
            else if (res == eCreatePlayerResult.LengthError)
            {
                GameMain.singleton.Alert.addText(Singleton<LangManager>.singleton.getLang("nick3"), 2f);
            }
            else if (res == eCreatePlayerResult.SameName)
            {
                GameMain.singleton.Alert.addText(Singleton<LangManager>.singleton.getLang("nickexist"), 2f);
            }
        }

        /// <summary>
        /// 系统告诉客户端开始创建玩家
        /// 客户端可在这时显示创建玩家的界面，让玩家输入初始化数据
        /// </summary>
        public void RequestCreatePlayer()
        {
            Log("RequestCreatePlayer");
            GameMain.singleton.Nicksetting.SetActive(true);
        }

        public void ExitGame()
        {
            Application.Quit();
        }

        public void GetDeviceDetail()
        {
            DevicesData dev = new DevicesData();
            dev.devices = SystemInfo.deviceUniqueIdentifier;
            DevicesDetailData detail = new DevicesDetailData();
            detail.model = SystemInfo.deviceModel;
            detail.type = SystemInfo.deviceType + "";
            this.Send("ClientReturnDevice",dev ,detail);
        }
        
        public static string GetRegAccount()
        {
            return PlayerPrefs.GetString("account");
        }

        /// <summary>
        /// Replaces any existing Player.Me. Player.Create makes the new player Me, and pointing
        /// Next at its message sink sends the server's following calls to it before the scene
        /// changes.
        /// </summary>
        public void Login(PlayerAsyncData data)
        {
            if(Player.Me != null)
            {
                Player.ClearMe();
            }
            this.Next = Player.Create( data ).messageSink;
            if(Singleton<ResTimerMgr>.singleton != null)
            {
                Singleton<ResTimerMgr>.singleton.LoadServerOpenTimer(data.ServerOpenTime);
            }
            GameMain.singleton.ToMainScene();
        }

        /// <summary>
        /// Reuses the existing Player.Me, so Player.Me must not be null here. The player's queue
        /// resends from serialNumber; if ReSendAll returns false, the client falls back to a full
        /// login through ToLogin.
        /// </summary>
        public void ReLogin(uint serialNumber)
        {
            Log("ReLogin");
            this.Next = Player.Me.messageSink;
            if (Player.Me.msgQueue.ReSendAll(serialNumber))
            {
                Log("ReLogin1");
            }
            else
            {
                this.ToLogin();
            }
        }

        public void ReLoginEnd()
        {
            Log("ReLoginEnd");
        }

        /// <summary>
        /// Returns true only when connected and the text differs from the previous one sent;
        /// otherwise nothing is posted and false is returned.
        /// </summary>
        public bool SendClientLog(LogLevel logLevel, string log)
        {
            if (base.IsConnected && (lastSendLog != log))
            {
                this.mSender.PostSend("ClientLog", new object[] { logLevel, log });
                lastSendLog = log;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Calls UpdateReConnect and posts without a result handle. SendR also records
        /// mStartConnectTime through UpdateSendMessage and returns the IAsyncCall.
        /// </summary>
        public void Send(string funName, params object[] args)
        {
            base.UpdateReConnect();
            this.mSender.PostSend(funName, args);
        }
        public IAsyncCall SendR(string funName, params object[] args)
        {
            this.UpdateSendMessage();
            return this.mSender.Send(funName, args);
        }

        public void SysTime(DateTime sysTime)
        {
            TimeMgr.singleton.SetTime(sysTime);
        }

        public void ToLogin()
        {
            Debug.Log("ToLogin");
            GameMain.singleton.ReLogin();
        }

        public void UpdateSendMessage()
        {
            this.mStartConnectTime = TimeMgr.singleton.second;
            base.UpdateReConnect();
        }

        public override void Update(TimeInfo t)
        {
            base.Update(t);
            // With no player there are never queued messages, so the loading UI is closed.
            bool hasMes = Player.Me != null ? Player.Me.msgQueue.hasMessage : false;

            if (hasMes)
            {
                if(loadHand == null)
                {
                    loadHand = Singleton<LoadingUIMgr>.singleton.Open();
                }
            }
            else
            {
                if (loadHand != null)
                {
                    Log("ClientNetObject  -> devtest Close");
                    loadHand.Close();
                    loadHand = null;
                }

            }

        }

        /// <summary>
        /// Records the current second in mStartConnectTime and resets the interval to
        /// mConnectInterval, which undoes the 0 set by ServerBusy.
        /// </summary>
        public void StartIntervalReconnect()
        {
            this.mStartConnectTime = TimeMgr.singleton.second;
            base.UpdateReConnect();
            base.SetReConnectInterval(this.mConnectInterval);
        }

        public void VerifyCallBack(VerifyError error)
        {
            LogWarning("VerifyCallBack error={0}", error);
        }

        public static ClientNetMgr singleton
        {
            get
            {
                return s_singleton;
            }
        }

        /// <summary>
        /// Clears the route to the player's sink, so Login or ReLogin must set Next again after the
        /// next connection.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            this.Next = null;
        }
        /// <summary>
        /// Closes the connection and sets the reconnect interval to 0. StartIntervalReconnect
        /// restores the normal interval.
        /// </summary>
        public void ServerBusy()
        {
            base.Close();
            SetReConnectInterval(0);
        }

        protected override void OnConnected()
        {
            base.OnConnected();
            Game.Platform.IPlatformSDK plat = Game.Singleton<Game.Platform.PlatformMgr>.singleton.curSDK;
            // With no non-empty "account" in the SDK's login parameters, Verify is not sent on
            // this connection.
            if (!plat.HasAccount())
            {
                Log("not find pl info ,call ChangeAccount");
                return;
            }
            if (plat.loginParams == null)
            {
                return;
            }
            // fastlogin is true exactly when no player exists yet. It is sent as the first
            // argument of Verify.
            bool fastlogin = Player.Me == null;
            // The Dictionary constructor copies the SDK's parameters, so adding platID and guid
            // leaves plat.loginParams unchanged.
            Dictionary<string, string> plInfo = new Dictionary<string, string>( plat.loginParams );
            plInfo["platID"] = plat.platform.id.ToString();
            ConfigHelper p = new ConfigHelper( plInfo );

            Log( "Verify account={0}", p.GetString( "account", string.Empty ) );
            // Only whether a token is present reaches the log; the token itself is replaced by
            // "***".
            Log( "Verify token={0}", string.IsNullOrEmpty( p.GetString( "token", string.Empty ) ) ? "empty" : "***" );
            this.Send("SendDevices", GameMain.singleton.GetDevice());
            if ( Player.Me != null )
            {
                plInfo["guid"] = Player.Me.guid.ToString();
                // A connection with an existing player also sends its guid and the queue's next
                // receive ID. A fresh login sends 0 and no guid.
                this.Send( "Verify", fastlogin, Player.Me.msgQueue.nextReciveID, plInfo );
            }
            else
            {
                this.Send( "Verify", fastlogin, (uint)0, plInfo );
            }
        }
    }
}
