/*
 * Round-trips game data through the serializer and checks four things: fields and dictionaries of
 * lists come back as written; subtypes of BattleStateData come back as their own types; a
 * PlayerInfo subclass inside PlayerAsyncData makes the round trip throw; and the flag and small
 * helper types keep the bit widths and copying rules the asserts spell out. Every serialization
 * test goes through RoundTrip, which writes to a memory stream, rewinds it and reads it back as
 * the requested type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Game;
using Game.Battles.Datas;
using Game.Data;
using Xunit;

namespace Game.Tests
{
	// 001_Game's precompiled serializer with 002_Game's contracts, and the logic classes of 002.
	public class DataTests
	{
		/// <summary>
		/// The stream must be rewound to 0 before reading, because Serialize leaves it at its end.
		/// Reading asks for typeof(T), so asking for a base type such as BattleStateData checks
		/// whether the stored subtype is restored.
		/// </summary>
		static T RoundTrip<T>(T value)
		{
			var model = new PublicSerializer();
			using (var ms = new MemoryStream())
			{
				model.Serialize(ms, value);
				ms.Position = 0;
				return (T)model.Deserialize(ms, null, typeof(T));
			}
		}

		/// <summary>
		/// Derives from PlayerInfo only so that an object that is not exactly PlayerInfo can sit
		/// where PlayerInfo is expected.
		/// </summary>
		class PlayerInfoSubclass : PlayerInfo { }

		[Fact]
		public void PlayerAsyncDataComesBackWithItsPlayerAndItems()
		{
			var data = new PlayerAsyncData
			{
				baseInfo = new PlayerInfo { name = "ann", gold = 700, maxslot = 3, isPrefs = true },
				items = new Dictionary<int, List<int>> { { 1, new List<int> { 4, 9 } }, { 3, new List<int> { 2 } } },
				fairskins = new List<int> { 5, 6 },
				CloseGiftFunction = 1,
				shareUrl = "http://share",
			};
			var back = RoundTrip(data);
			Assert.Equal("ann", back.baseInfo.name);
			Assert.Equal(700, back.baseInfo.gold);
			Assert.Equal(3, back.baseInfo.maxslot);
			Assert.True(back.baseInfo.isPrefs);
			Assert.Equal(new[] { 4, 9 }, back.items[1]);
			Assert.Equal(new[] { 2 }, back.items[3]);
			Assert.Equal(new[] { 5, 6 }, back.fairskins);
			Assert.Equal(1, back.CloseGiftFunction);
			Assert.Equal("http://share", back.shareUrl);
		}

		[Fact]
		public void BattleStateSubtypesComeBackAsThemselves()
		{
			// The value is passed as BattleStateData, so the IsType checks pass only if the
			// concrete subtype is rebuilt from the stream.
			BattleStateData talk = RoundTrip<BattleStateData>(new TalkData { talking_pos = 2, talkTime = 1.5f, next_talk_pos = 7 });
			var t = Assert.IsType<TalkData>(talk);
			Assert.Equal(7, t.next_talk_pos);
			// The collection initializer adds to the list that SeerData already holds rather than
			// assigning a new one.
			BattleStateData seer = RoundTrip<BattleStateData>(new SeerData { seer_list = { 3, 300 } });
			Assert.Equal(new[] { 3, 300 }, Assert.IsType<SeerData>(seer).seer_list);
		}

		[Fact]
		public void SubclassOfExactTypeRecordIsRefused()
		{
			var data = new PlayerAsyncData { baseInfo = new PlayerInfoSubclass() };
			// The assert covers the whole round trip, so it does not tell whether writing or
			// reading is what throws.
			Assert.Throws<InvalidOperationException>(() => RoundTrip(data));
		}

		[Fact]
		public void PickItemResultKeepsItsNamedResult()
		{
			var back = RoundTrip(new PickItemResult { ot = eDMMOp_Result.Fail_SkinNumAreadyMax, mapID = 2, itemID = 5, isNew = true });
			Assert.Equal(eDMMOp_Result.Fail_SkinNumAreadyMax, back.ot);
			Assert.True(back.isNew);
		}

		[Fact]
		public void FlagsSetAndClearBitsWithinTheirWidth()
		{
			var f = IntFlag.make();
			Assert.True(f.empoty);
			// Bit 3 gives mValue 8 (1 << 3). Index 32 is past the 32-bit width, so setting it
			// leaves the value alone and reading it gives false.
			f[3] = true;
			Assert.Equal(8u, f.mValue);
			f[32] = true;
			Assert.False(f[32]);
			f[3] = false;
			Assert.True(f.empoty);
			Assert.Equal(uint.MaxValue, IntFlag.make(true).mValue);

			var g = Int64Flag.make();
			g[40] = true;
			Assert.Equal(1ul << 40, g.mValue);
			Assert.True(g[40]);
			// Index 64 is past the 64-bit width: setting it is ignored, so it reads back false.
			g[64] = true;
			Assert.False(g[64]);
			Assert.Equal(ulong.MaxValue, Int64Flag.make(true).mValue);
		}

		[Fact]
		public void SmallHelpersOf002()
		{
			// The collection initializer relies on this Queue having an Add method, and the first
			// value added is the first one dequeued.
			var q = new Game.Collections.Queue<int> { 1, 2, 3 };
			Assert.Equal(1, q.Dequeue());
			// length is 0 while data is unset, and otherwise the length of data (4 below).
			Assert.Equal(0, new SysBuffer().length);
			Assert.Equal(4, new SysBuffer { data = new byte[4] }.length);

			var from = new Announcement { guid = "a", title = "t", content = "c", anType = AnnouncementType.General };
			var to = new Announcement { guid = "b" };
			// CopyTo keeps the target's own guid ("b") and copies title and anType over it, as the
			// asserts show.
			from.CopyTo(to);
			Assert.Equal("b", to.guid);
			Assert.Equal("t", to.title);
			Assert.Equal(AnnouncementType.General, to.anType);
		}
	}
}
