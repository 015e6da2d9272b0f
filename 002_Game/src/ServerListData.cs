/*
 * Protobuf-net messages for server list entries and live server load. ServerListSysData holds
 * level limits, a room id and display names; GameServerStageData wraps an array of per-server
 * GameServerState counters plus a player total; GameServerRoom holds a single count.
 */
using ProtoBuf;

namespace Game
{
    [ProtoContract]
    public class ServerListSysData
    {
        [ProtoMember(1)]
        public int id;

        [ProtoMember(2)]
        public int needLevel;

        [ProtoMember(3)]
        public int defaultLevel;

        [ProtoMember(4)]
        public int isPrison;

        [ProtoMember(5)]
        public int roomId;

        [ProtoMember(6)]
        public int titleOrder;

        [ProtoMember(7)]
        public string name;

        [ProtoMember(8)]
        public string titleName;
    }

    [ProtoContract]
    public class GameServerStageData
    {
        /// <summary>
        /// Each element carries its own id, so finding a server by id means scanning the array.
        /// </summary>
        [ProtoMember(1)]
        public GameServerState[] allServer;

        [ProtoMember(2)]
        public int playerCount;
    }

    [ProtoContract]
    public class GameServerState
    {
        [ProtoMember(1)]
        public int id;

        [ProtoMember(2)]
        public int OnlineAccountCount;

        [ProtoMember(3)]
        public int ClientNetCount;

        [ProtoMember(4)]
        public int curTime;

        [ProtoMember(5)]
        public int allPlayerCount;
    }

    [ProtoContract]
    public class GameServerRoom
    {
        [ProtoMember(1)]
        public int count;
    }
}
