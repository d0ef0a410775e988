/*
 * Protobuf contract for a mission. Only common is required, and a null idLocation is simply not
 * written.
 */
using ProtoBuf;

namespace ClientConnection {
	[ProtoContract]
	public sealed class Mission {
		[ProtoMember(1, IsRequired = true)]
		public Common common;

		[ProtoMember(2, IsRequired = false)]
		public Quest[] quests;
		
		[ProtoMember(3, IsRequired = false)]
		public AssetBundle bundle;

		[ProtoMember(5, IsRequired = false)]
		public int? idLocation;
	}
}
