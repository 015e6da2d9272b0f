/*
 * Two small protobuf-net messages, each with two string fields under tags 1 and 2.
 */
using ProtoBuf;

namespace Game.Data
{
	[ProtoContract]
	public class DevicesData
	{
		[ProtoMember(1)]
		public string devices;
		
		[ProtoMember(2)]
		public string cusdevices;

	}

	[ProtoContract]
    public class DevicesDetailData
	{
		[ProtoMember(1)]
		public string type;
		
		[ProtoMember(2)]
		public string model; 

	}
}
