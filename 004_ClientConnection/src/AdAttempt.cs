/*
 * Protobuf-net message with two required fields, a success flag and a placement string, so the
 * flag is written even when false.
 */
using ProtoBuf;

namespace ClientConnection
{
    [ProtoContract]
    public sealed class AdAttempt
    {
        [ProtoMember(1, IsRequired = true)]
        public bool success;

        [ProtoMember(2, IsRequired = true)]
        public string placement;
    }
}
