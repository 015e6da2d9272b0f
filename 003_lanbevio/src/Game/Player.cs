/*
 * Client-side player created by ClientNetMgr.Login from the server's PlayerAsyncData. It owns a
 * queued net object that receives IClientPlayer calls from the server and sends IPlayer and
 * IWorldPlayerFromClient messages. ClientNetMgr routes incoming messages to it through
 * messageSink, and uses msgQueue to resend after reconnecting. Server updates to gold, skins,
 * slots, level and experience go to the lobby's manager if it exists, else to the match's.
 * Constructing a player makes it Player.Me.
 */
namespace Game
{
    using Game.Data;
    using Game.Messages;
    using Game.NetObject;
    using System;
    using UnityEngine;
    using Game.Commands;
    using Game.ItemSpace;
    using ViewManager = lanbevio.ViewManager;
    public class Player : BasePlayer, IClientPlayer
    {
        private PlayerAsyncData _data;

        
        private NetQueueBaseObject mNetQueueObject;
        private IMessageSender mSender;
        /// <summary>
        /// Used only to build calls. SendToWarZone packs them and sends them through mSender
        /// instead of sending them directly.
        /// </summary>
        public IMessageSender mWarZoneSender;
        private TranseSenderHelper transSenderHelper;
        public int quicklyCDTime = -1;
        /// <summary>
        /// Private, so Create is the only way in. Each Create replaces Player.Me.
        /// </summary>
        private Player()
        {
            Me = this;
        }

        public static Player Me { get; protected set; }

        public PlayerAsyncData data
        {
            get
            {
                return _data;
            }
        }

        public static void ClearMe()
        {
            Me = null;
        }

        /// <summary>
        /// Stores the data before Init, so anything Init sets up can read it.
        /// </summary>
        public static Player Create(PlayerAsyncData data)
        {
            Player player = new Player();
            player._data = data;
            player.Init();
            return player;
        }

        public override PlayerInfo baseInfo
        {
            get
            {
                return data.baseInfo;
            }
        }

        public override System.Guid guid
        {
            get
            {
                return data.baseInfo.guid;
            }
        }

        /// <summary>
        /// 是否在游戏中出生成功了
        /// </summary>
        public bool hasPlayer { get; set; }

        public virtual void Init()
        {
            InitNet();
        }

        public MessageQueue msgQueue
        {
            get
            {
                return this.mNetQueueObject.messageQueue;
            }
        }

        public IMessageSink messageSink
        {
            get
            {
                return this.mNetQueueObject;
            }
        }

        /// <summary>
        /// Registers this player as the handler for IClientPlayer calls and makes the two senders.
        /// The helper shares the net object's remoting types, so it can pack war-zone calls.
        /// </summary>
        private void InitNet()
        {
            this.mNetQueueObject = new NetQueueBaseObject(MainLogic.singleton.pool_2K, GameRemotingTypeMgr.singleton, eNetQueueType.crossServer, 0, 0);
            this.mNetQueueObject.AddReciver(typeof(IClientPlayer), this);
            this.mSender = this.mNetQueueObject.AddSender(typeof(IPlayer));
            this.mWarZoneSender = this.mNetQueueObject.AddSender(typeof(IWorldPlayerFromClient));
            this.transSenderHelper = new TranseSenderHelper(this.mNetQueueObject.remotingTypes);
        }

        /// <summary>
        /// Refreshes ClientNetMgr's reconnect state when it exists, then sends over this player's
        /// IPlayer sender and returns the pending call.
        /// </summary>
        public IAsyncCall SendR(string funName, params object[] args)
        {
            if (ClientNetMgr.singleton != null)
            {
                ClientNetMgr.singleton.UpdateSendMessage();
            }
            return this.mSender.Send(funName, args);
        }
        /// <summary>
        /// 发送单个参数
        /// </summary>
        public IAsyncCall SendR(string funName, object arg1)
        {
            if (ClientNetMgr.singleton != null)
            {
                ClientNetMgr.singleton.UpdateSendMessage();
            }
            // Wraps the single argument in a one-element array.
            return this.mSender.Send(funName, new object[] { arg1 });
        }

        /// <summary>
        /// 客户端发送消息到战区
        /// </summary>
        public IAsyncCall SendToWarZone(string funName, params object[] args)
        {
            // Builds the call without sending it. The helper turns it into a guid and a buffer,
            // and those travel inside a plain "SendToWarZone" message. The reply comes back
            // through WarZoneResult, which hands the guid and buffer to the same helper.
            MessageCall call = this.mWarZoneSender.Make(funName, args);
            TranseSenderHelper.MsgSendInfo sendInfo = this.transSenderHelper.MakeSend(call);
            SendR("SendToWarZone", new object[] { sendInfo.guid, sendInfo.buff });
            return call;
        }
        /// <summary>
        /// Whether the collection (data.items, item indexes by map id) holds item itemIndex of map
        /// mapId.
        /// </summary>
        public bool isHaveItem(int mapId, int itemIndex)
        {
            System.Collections.Generic.List<int> list;
            return data.items != null && data.items.TryGetValue(mapId, out list) && list.Contains(itemIndex);
        }

        public void WarZoneResult(System.Guid guid, SysBuffer buff)
        {
            this.transSenderHelper.Result(this, guid, buff);
        }

        /// <summary>
        /// The server's state (gold, skin slots, level and exp) goes to the manager of the scene
        /// that is up: the lobby's or the match's.
        /// </summary>
        public void RefreshMoneyState(int nMoneyNum)
        {
            // MGM takes precedence. If neither manager is present, the update is dropped; the four
            // setters below follow the same rule.
            if (MainUIGameManager.MGM) MainUIGameManager.MGM.RefreshMoneyState(nMoneyNum);
            else if (lanbevio.GameManager.GM) lanbevio.GameManager.GM.RefreshMoneyState(nMoneyNum);
        }

        public void setSkins(System.Collections.Generic.List<int> skins)
        {
            if (MainUIGameManager.MGM) MainUIGameManager.MGM.setSkins(skins);
            else if (lanbevio.GameManager.GM) lanbevio.GameManager.GM.setSkins(skins);
        }

        public void setMaxSlot(int nMaxSlot)
        {
            if (MainUIGameManager.MGM) MainUIGameManager.MGM.setMaxSlot(nMaxSlot);
            else if (lanbevio.GameManager.GM) lanbevio.GameManager.GM.setMaxSlot(nMaxSlot);
        }

        public void setLevel(int nlevel)
        {
            if (MainUIGameManager.MGM) MainUIGameManager.MGM.setLevel(nlevel);
            else if (lanbevio.GameManager.GM) lanbevio.GameManager.GM.setLevel(nlevel);
        }

        public void setExp(int e)
        {
            if (MainUIGameManager.MGM) MainUIGameManager.MGM.setExp(e);
            else if (lanbevio.GameManager.GM) lanbevio.GameManager.GM.setExp(e);
        }


        /// <summary>
        /// The server's answer to ChangePlayerName. On success it takes 300 gold locally, matching
        /// the 300 NickButton.OnChanged checks for. It also stores the name in the data, updates
        /// both the manager and the label, and returns to the menu. MainUIGameManager.MGM must
        /// exist here.
        /// </summary>
        public void PlayerNameChange(bool suc,string name)
        {
            if (suc)
            {
                MainUIGameManager.MGM.addGold(-300);
                data.baseInfo.name = name;
                MainUIGameManager.MGM.NickName = name;
                ViewManager.VM.NickLoad.GetComponent<UILabel>().text = name;
                ViewManager.VM.inMenu();
            }
            else
            {
                ViewManager.VM.Alert.addText(Singleton<LangManager>.singleton.getLang("nickexist"), 3f);
            }
        }
    }
}
