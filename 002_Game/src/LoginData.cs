/*
 * A struct of five strings: an address, two versions and two URLs.
 */
using ProtoBuf;

namespace Game
{
	[ProtoContract]
	public struct LoginData
	{
		public string addr;
		public string exeVersion;
		public string resVersion;

		public string exeUrl;
        public string resUrl;
	}
}	
