/*
 * A protobuf-net message holding one player's identity and progress fields. Its tags have gaps at
 * 3, 4, 7 to 10 and 16; tags decide which field each stored value lands in, so existing numbers
 * must stay fixed.
 */
using System;
using ProtoBuf;

namespace Game.Data
{
	[ProtoContract]
	public class PlayerInfo
	{
		[ProtoMember(1)]
		public string 		account;				// 玩家账户

		[ProtoMember(2)]
		public Guid 		guid;

		[ProtoMember(5)]
		public string 		name;					// 玩家名字

		[ProtoMember(6)]
		public int 			user_id;

		[ProtoMember(11)]	
		public int			level;					// 玩家等级

		[ProtoMember(12)]	
		public int			exp;					// 玩家经验

		[ProtoMember(13)]	
		public int			gold;					// 玩家欢乐币，这边定为游戏中的金币

		[ProtoMember(14)]	
		public int			skin;					// 玩家皮肤

		[ProtoMember(15)]	
		public bool 		boost;					// 超越玩家身份

		[ProtoMember(17)]
		public string skins;

		[ProtoMember(18)]
		public int maxslot;

		[ProtoMember(19)]
		public bool isPrefs;
	}
}
