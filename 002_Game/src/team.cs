/*
 * Protobuf-net messages for a team and its members, plus the result codes for joining a team.
 */
using System;
using System.Collections.Generic;

using Game.Data;
using ProtoBuf;

namespace Game
{
    [ProtoContract]
    public class TeamData
    {
        [ProtoMember(1)]
        public int id;					// 队伍的唯一标识

        [ProtoMember(2)]
        public int code;				// 队伍的ip

        [ProtoMember(3)]
        public int game_type;			// 游戏类型

        [ProtoMember(4)]
        public Guid owner_id;			// 队长的唯一标识

        /// <summary>
        /// Starts empty, so a new TeamData can take Add calls without a null check.
        /// </summary>
        [ProtoMember(5)]
        public List<TeamPlayerSysData> players = new List<TeamPlayerSysData>();

    }

    [ProtoContract]
    public struct TeamPlayerSysData
    {
        [ProtoMember(1)]
        public Game.Data.PlayerInfo player_info;

        [ProtoMember(2)]
        public bool is_ready;
    }

    public enum EnterTeamResult
    {
        /// <summary>
        /// None is 0 and therefore the default; Succeed is 5.
        /// </summary>
        None,
        NotFindTeam,
        PassError,

        HasStart,
        HasFull,
        Succeed,
    }

}
