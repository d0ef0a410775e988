/*
 * Protobuf-net response where every field is optional: a Sub plus three nullable int timestamps,
 * each left null when the sender omits it.
 */
using ProtoBuf;

namespace ClientConnection
{
    [ProtoContract]
    public sealed class CurrentSubResponse
    {
        [ProtoMember(1, IsRequired = false)]
        public Sub sub;

        [ProtoMember(2, IsRequired = false)]
        public int? startTS;

        [ProtoMember(3, IsRequired = false)]
        public int? lastCollectTS;

        [ProtoMember(4, IsRequired = false)]
        public int? currentTS;
    }
}
