// Stand-in for the studio's game server: a player's data and the answers to its calls.
using System;
using System.Collections.Generic;
using Game;
using Game.Data;
using Game.NetObject;

namespace Server
{
    /// <summary>
    /// Prices the client states: renaming 300 (Player.PlayerNameChange), the nick colour 50
    /// (NickLoad.getColor), leaving a match 50 (language row "mexit"), a skin slot the skinprice
    /// table by the count of slots owned (UIShop.showSlotMoneyNum). The client names no price
    /// for ChangeHider, ReviveHider and PickItem: they cost 50 like the other in-match gold
    /// operations. Counts from Table/value: SkinCount skins, ItemCount1 to ItemCount15 items of
    /// the 15 maps. The client keeps the gold it shows and sends its totals (SetGold); nothing
    /// tells it of a change here, so the lobby's nick colour, skin slot and item draw check the
    /// price and take nothing, as the client shows them, and a gift's gold goes back as the
    /// answer for the client to add.
    /// </summary>
    class Account : IPlayer, IWorldPlayerFromClient
    {
        const int RenamePrice = 300, GoldOpPrice = 50, SkinCount = 279, MaxSlots = 15;
        static readonly int[] itemCounts = { 60, 63, 45, 71, 59, 62, 59, 54, 54, 59, 51, 61, 48, 43, 62 };
        static readonly Random random = new Random();
        readonly GameServer server;
        readonly HashSet<string> usedGifts = new HashSet<string>();
        public PlayerAsyncData data;
        public Connection conn;
        /// <summary>
        /// Serial of the next call expected from the client, and of the next message to it.
        /// </summary>
        public uint nextRecive = 1, nextPush = 1;

        public Account(GameServer server)
        {
            this.server = server;
        }

        PlayerInfo info
        {
            get
            {
                return data.baseInfo;
            }
        }

        void Push(string method, params object[] args)
        {
            MessageCall msg = new MessageCall { kind = WireCodec.Call, serial = nextPush++, iface = typeof(IClientPlayer).FullName, method = method, args = args };
            if (conn != null)
            {
                conn.Send(msg);
            }
        }

        int Pay(int price)
        {
            if (info.gold < price)
            {
                return 0;
            }
            info.gold -= price;
            return 1;
        }

        /// <summary>
        /// The price of the next skin slot when count slots are owned: the rows of Table/skinprice
        /// (2: 500 to 14: 72500), which grow as SkinAddCoinNeed's n*n*500+500 for n slots bought.
        /// There is no row for 15, the most slots (language row "slot15").
        /// </summary>
        static int SlotPrice(int count)
        {
            return (count - 2) * (count - 2) * 500 + 500;
        }

        public void SetGold(int gold)
        {
            info.gold = gold;
        }

        public void ChangePlayerName(string nick)
        {
            bool suc = info.gold >= RenamePrice && server.CheckName(nick) == eCreatePlayerResult.Success;
            if (suc)
            {
                info.gold -= RenamePrice;
                info.name = nick;
            }
            Push(nameof(IClientPlayer.PlayerNameChange), suc, nick);
        }

        public void SetBoost(bool boost)
        {
            info.boost = boost;
        }

        public int UseSkin(int slot)
        {
            if (slot < 0 || slot >= data.fairskins.Count)
            {
                return 0;
            }
            info.skin = slot;
            return 1;
        }

        /// <summary>
        /// A new slot holds a random skin.
        /// </summary>
        public int DoAddMaxSlot()
        {
            if (data.fairskins.Count >= MaxSlots)
            {
                return 3;
            }
            if (info.gold < SlotPrice(data.fairskins.Count))
            {
                return 2;
            }
            data.fairskins.Add(random.Next(1, SkinCount));
            info.maxslot = data.fairskins.Count;
            return 1;
        }

        /// <summary>
        /// Draws a random item (1 to count-1, the items the shop lists) of a random map into the
        /// collection.
        /// </summary>
        public PickItemResult PickItem()
        {
            if (info.gold < GoldOpPrice)
            {
                return new PickItemResult { ot = eDMMOp_Result.Fail_MoneyNotEnough };
            }
            int map = random.Next(1, itemCounts.Length + 1);
            int item = random.Next(1, itemCounts[map - 1]);
            List<int> list;
            if (!data.items.TryGetValue(map, out list))
            {
                data.items[map] = list = new List<int>();
            }
            bool isNew = !list.Contains(item);
            if (isNew)
            {
                list.Add(item);
            }
            return new PickItemResult { ot = eDMMOp_Result.Success, mapID = map, itemID = item, isNew = isNew };
        }

        public int OpGold_NickColor()
        {
            return info.gold < GoldOpPrice ? 0 : 1;
        }

        public int OpGold_QuitToMenu()
        {
            return Pay(GoldOpPrice);
        }

        public int ChangeHider()
        {
            return Pay(GoldOpPrice);
        }

        public int ReviveHider()
        {
            return Pay(GoldOpPrice);
        }

        /// <summary>
        /// The match runs on Photon and the client counts its own gold (SetGold); these only tell
        /// the server, which keeps nothing of them.
        /// </summary>
        public void GameStart(int team, bool offlineMode)
        {
        }

        public void FindTargetPlay(int inGamePlayerCount)
        {
        }

        public void FindTargetEnd(int inGamePlayerCount)
        {
        }

        public void FindTargetSpec(int inGamePlayerCount)
        {
        }

        /// <summary>
        /// The war zone is this server too: the packed call runs here and its packed result goes
        /// back under the same guid.
        /// </summary>
        public void SendToWarZone(Guid guid, SysBuffer buff)
        {
            MessageCall call = WireCodec.Decode(buff.data, server.types);
            MessageCall result = new MessageCall { kind = WireCodec.Result, serial = call.serial, iface = call.iface, args = new object[] { server.types.Invoke(this, call) } };
            Push(nameof(IClientPlayer.WarZoneResult), guid, new SysBuffer { data = WireCodec.Encode(result) });
        }

        public int ConversionGift(Guid playerGuid, string code)
        {
            int gold;
            if (playerGuid != info.guid || !server.gifts.TryGetValue(code, out gold) || !usedGifts.Add(code))
            {
                return 0;
            }
            info.gold += gold;
            return gold;
        }
    }
}
