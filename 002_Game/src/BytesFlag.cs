/*
 * Two bit-set structs pack 32 or 64 booleans into one unsigned integer, which protobuf-net writes
 * as tag 1. The indexer reads and writes single bits, make sets every bit or none, and empoty is
 * true only when no bit is set.
 */
using ProtoBuf;

namespace Game
{
    [ProtoContract]
	public struct IntFlag
	{
		[ProtoMember(1)]
		public uint mValue;
		
		public bool this[int index]
		{
			// Index 32 and above reads as false, so probing past the end does not throw.
			get { return index < 32 && (mValue & 1 << index) != 0; }
			set
			{
				// Writes past bit 31 are dropped. For example, setting index 3 to true ORs in 8.
				if( index >= 32)
					return;
				if (value)
					mValue |= (uint)(1 << index);
				else
					mValue &= ~(uint)(1 << index);
			}
		}

		public bool empoty
		{
			get
			{
				return mValue == 0;
			}
		}

		public static IntFlag make()
		{
			return make( false );
		}

		public static IntFlag make(bool initValues)
		{
			IntFlag flag;
			if (initValues)
			{
				// Sets all 32 bits, so every index from 0 to 31 reads true.
				flag.mValue = uint.MaxValue;
			}
			else
			{
				flag.mValue = 0;
			}
			return flag;
		}
	}
	
	[ProtoContract]
	public struct Int64Flag
	{
		[ProtoMember(1)]
		public ulong mValue;
		
		public bool this[int index]
		{
			// Uses 1ul so that shifts reach bit 63; index 64 and above reads false.
			get { return index < 64 && (mValue & (1ul << index)) != 0; }
			set
			{
				if( index >= 64 )
					return;
				if (value)
					mValue |= 1ul << index;
				else
					mValue &= ~(1ul << index);
			}
		}

		public bool empoty
		{
			get
			{
				return mValue == 0;
			}
		}

		public static Int64Flag make()
		{
			return make( false );
		}

		public static Int64Flag make(bool initValues)
		{
			Int64Flag flag;
			if (initValues)
			{
				flag.mValue = ulong.MaxValue;
			}
			else
			{
				flag.mValue = 0;
			}
			return flag;
		}
	}
}
