/*
 * A protobuf-net message that bundles a PlayerInfo with server open time, area, server list, item
 * and skin data. Tags jump from 1 to 15, and readers match fields by tag, so renumbering a field
 * breaks data already serialized.
 */
using System;
using System.Collections.Generic;

using Game.Data;
using Game.Battles.Datas;
using ProtoBuf;

namespace Game.Data
{
	[ProtoContract]
	public class PlayerAsyncData
	{
		[ProtoMember(1)]
		public PlayerInfo baseInfo;
		
		[ProtoMember(15)]
		public DateTime ServerOpenTime;

		[ProtoMember(16)]
		public bool	manual;
		
		[ProtoMember(17)]
		public int areaid;
		
		/// <summary>
		/// SortedDictionary enumerates its entries in ascending key order.
		/// </summary>
		[ProtoMember(18)]
		public SortedDictionary<int, ServerListSysData> serverListData;
		
		[ProtoMember(19)]
		public Dictionary<int, List<int>> items;

		[ProtoMember(20)]
		public bool ReadPrefsSwitch;

		[ProtoMember(21)]
		public List<int> fairskins;

		[ProtoMember(22)]
		public int CloseGiftFunction;

		[ProtoMember(23)]
		public string shareUrl;
	}
}
