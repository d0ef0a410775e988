/*
 * Protobuf contract holding a daily quest's optional tasks and reward sets.
 */
using ProtoBuf;

namespace ClientConnection {
	[ProtoContract]
	public sealed class DailyQuest {
		[ProtoMember(1, IsRequired = false)]
		public Task[] tasks;

		[ProtoMember(2, IsRequired = false)]
		public RewardSet[] rewards;
	}
}
