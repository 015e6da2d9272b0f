using System;
using System.Collections.Generic;
using Game.Data;

namespace Game.NetObject
{
    /// <summary>
    /// Client to game server, on the connection (ClientNetMgr).
    /// </summary>
    public interface IPlayerNetObject
    {
        void SendDevices(DevicesData dev);
        /// <summary>
        /// plInfo holds the login parameters ("account", "token", "platID" and, on a reconnect,
        /// "guid"); nextReciveID is the serial of the next player message the client expects.
        /// </summary>
        void Verify(bool fastlogin, uint nextReciveID, Dictionary<string, string> plInfo);
        void ClientLog(LogLevel level, string log);
        void ClientReturnDevice(DevicesData dev, DevicesDetailData detail);
        void CreatePlayer(string nick);
    }

    /// <summary>
    /// Game server to client, on the connection; ClientNetMgr implements it.
    /// </summary>
    public interface IClientNetObject
    {
        void CreatePlayerResult(int iresult, Guid guid);
        void RequestCreatePlayer();
        void ExitGame();
        void GetDeviceDetail();
        void Login(PlayerAsyncData data);
        void ReLogin(uint serialNumber);
        void ReLoginEnd();
        void SysTime(DateTime sysTime);
        void ToLogin();
        void VerifyCallBack(VerifyError error);
        void ServerBusy();
    }

    /// <summary>
    /// Client to game server, on the player (Player.SendR). The int results: 1 done; otherwise
    /// refused (DoAddMaxSlot: 3 all slots bought, else gold short).
    /// </summary>
    public interface IPlayer
    {
        /// <summary>
        /// gold is the client's new total.
        /// </summary>
        void SetGold(int gold);
        /// <summary>
        /// Answered by IClientPlayer.PlayerNameChange; costs 300 gold.
        /// </summary>
        void ChangePlayerName(string nick);
        void SetBoost(bool boost);
        int UseSkin(int slot);
        int DoAddMaxSlot();
        PickItemResult PickItem();
        int OpGold_NickColor();
        int OpGold_QuitToMenu();
        int ChangeHider();
        int ReviveHider();
        /// <summary>
        /// team: 1 seeker, 2 hider.
        /// </summary>
        void GameStart(int team, bool offlineMode);
        void FindTargetPlay(int inGamePlayerCount);
        void FindTargetEnd(int inGamePlayerCount);
        void FindTargetSpec(int inGamePlayerCount);
        /// <summary>
        /// buff packs a call of IWorldPlayerFromClient (TranseSenderHelper); its result comes back
        /// through IClientPlayer.WarZoneResult under the same guid.
        /// </summary>
        void SendToWarZone(Guid guid, SysBuffer buff);
    }

    /// <summary>
    /// Game server to client, on the player; Player implements it. The server's state (gold, skin
    /// slots, level and exp) goes to the manager of the scene that is up.
    /// </summary>
    public interface IClientPlayer
    {
        void PlayerNameChange(bool suc, string name);
        void WarZoneResult(Guid guid, SysBuffer buff);
        void RefreshMoneyState(int nMoneyNum);
        void setSkins(List<int> skins);
        void setMaxSlot(int nMaxSlot);
        void setLevel(int nlevel);
        void setExp(int e);
    }

    /// <summary>
    /// Client to the war zone, carried by IPlayer.SendToWarZone.
    /// </summary>
    public interface IWorldPlayerFromClient
    {
        /// <summary>
        /// The gold the gift of code gives; 0: unknown code, or already used by this player.
        /// </summary>
        int ConversionGift(Guid playerGuid, string code);
    }
}
