/*
 * AccountInfo carries an account and a server id under tags 1 and 3; BattleSceneAsyncData lists
 * one scene's players together with their check ids.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Game.Data
{
	[ProtoContract]
	public struct AccountInfo
	{
		[ProtoMember(1)]
		public string account;					// 帐号

		/* 服务器给客户端 */
		[ProtoMember(3)]
		public int 							server_id;				// 区服
	}

    [ProtoContract]
    public class BattleSceneAsyncData
    {
        [ProtoMember(1)]
        public Guid scene_id;

        [ProtoMember(3)]
        public int res_id;

        /// <summary>
        /// The element type is the nested BattlePlayerInfo below, which hides Game.BattlePlayerInfo
        /// inside this class; the list starts empty, not null.
        /// </summary>
        [ProtoMember(2)]
        public List<BattlePlayerInfo> players = new List<BattlePlayerInfo>();

        [ProtoContract]
        public struct BattlePlayerInfo
        {
            [ProtoMember(1)]
            public PlayerInfo plyData;

            // 等待客户端确定该对象加入到了场景中
            [ProtoMember(2)]
            public int check_id;
        }
    }
}
