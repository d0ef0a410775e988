/*
 * Two protobuf contracts: RegisterOneSignalId carries one required id string, and
 * SlowConnectionStats carries two required int counts, duringHunt and other.
 */
namespace ClientConnection
{
    #region Messages

    [global::ProtoBuf.ProtoContract]
    public sealed class RegisterOneSignalId
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string id;
    }

    [global::ProtoBuf.ProtoContract]
    public sealed class SlowConnectionStats
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int duringHunt;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int other;
    }
    #endregion
}
