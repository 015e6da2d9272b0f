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
    /// the 15 maps. The client keeps the gold it shows and sends its totals (SetGold); a gold
    /// operation here pushes the new total (IClientPlayer.RefreshMoneyState), save renaming, whose
    /// 300 the client takes itself, and a gift, whose gold goes back as the answer for the client
    /// to add.
    /// </summary>
    class Account : IPlayer, IWorldPlayerFromClient
    {
        const int RenamePrice = 300, GoldOpPrice = 50, SkinCount = 279, MaxSlots = 15;
        static readonly int[] itemCounts = { 60, 63, 45, 71, 59, 62, 59, 54, 54, 59, 51, 61, 48, 43, 62 };
        static readonly Random random = new Random();
        static readonly SkinPrice_Table slotPrices = LoadSlotPrices();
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

        /// <summary>
        /// Takes price and pushes the new total: 1; 0 when the gold is short.
        /// </summary>
        int Pay(int price)
        {
            if (info.gold < price)
            {
                return 0;
            }
            info.gold -= price;
            Push(nameof(IClientPlayer.RefreshMoneyState), info.gold);
            return 1;
        }

        /// <summary>
        /// The client's Table/skinprice, beside this program as beside the game: the price of the
        /// next skin slot by the count of slots owned (2 to 14; 15 is the most, language row "slot15").
        /// </summary>
        static SkinPrice_Table LoadSlotPrices()
        {
            SkinPrice_Table table = new SkinPrice_Table();
            table.Load("Table/skinprice");
            table.Init(TableInitType.GameTables);
            return table;
        }

        /// <summary>
        /// A round's reward (GameManager.getPointPlay/End/Spec): baseGold times the factor the
        /// client sizes its gold bursts by, 1 + 0.03 per player in the game, rounded down, in gold
        /// (doubled while the boost is on) and in exp. The level rises each time exp reaches the
        /// client's nextExp, level*20+50, and the rest stays. A find in play gives 5, a won round
        /// 20 and a spectator's share of its last team's win 10.
        /// </summary>
        void Reward(int baseGold, int inGamePlayerCount)
        {
            int reward = (int)(baseGold * (1 + 0.03f * inGamePlayerCount));
            info.gold += info.boost ? reward * 2 : reward;
            info.exp += reward;
            while (info.exp >= info.level * 20 + 50)
            {
                info.exp -= info.level * 20 + 50;
                info.level++;
            }
            Push(nameof(IClientPlayer.RefreshMoneyState), info.gold);
            Push(nameof(IClientPlayer.setExp), info.exp);
            Push(nameof(IClientPlayer.setLevel), info.level);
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
        /// A new slot holds a random skin; the skins and the slot count are pushed after the gold.
        /// </summary>
        public int DoAddMaxSlot()
        {
            if (data.fairskins.Count >= MaxSlots)
            {
                return 3;
            }
            if (Pay(slotPrices.getValue(data.fairskins.Count)) == 0)
            {
                return 2;
            }
            data.fairskins.Add(random.Next(1, SkinCount));
            info.maxslot = data.fairskins.Count;
            Push(nameof(IClientPlayer.setSkins), data.fairskins);
            Push(nameof(IClientPlayer.setMaxSlot), info.maxslot);
            return 1;
        }

        /// <summary>
        /// Draws a random item (1 to count-1, the items the shop lists) of a random map into the
        /// collection.
        /// </summary>
        public PickItemResult PickItem()
        {
            if (Pay(GoldOpPrice) == 0)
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
            return Pay(GoldOpPrice);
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
        /// The match runs on Photon; the start of a round only tells the server, which keeps
        /// nothing of it.
        /// </summary>
        public void GameStart(int team, bool offlineMode)
        {
        }

        public void FindTargetPlay(int inGamePlayerCount)
        {
            Reward(5, inGamePlayerCount);
        }

        public void FindTargetEnd(int inGamePlayerCount)
        {
            Reward(20, inGamePlayerCount);
        }

        public void FindTargetSpec(int inGamePlayerCount)
        {
            Reward(10, inGamePlayerCount);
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
