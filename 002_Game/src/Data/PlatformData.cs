/*
 * One protobuf-net message that pairs an int id with name, url and version strings.
 */
using ProtoBuf;

namespace Game.Data
{
	[ProtoContract]
	public class PlatformData
	{
		[ProtoMember(1)]
		public int id;
		
		[ProtoMember(2)]
		public string name; 

		[ProtoMember(3)]
		public string url; 

		[ProtoMember(4)]
		public string version;

	}
}
