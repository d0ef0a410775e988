/*
 * Protobuf-net response that returns only the required adventure state.
 */
using ProtoBuf;

namespace ClientConnection
{
    [ProtoContract]
    public sealed class StartAdventureTaskResponse
    {
        [ProtoMember(1, IsRequired = true)]
        public AdventureStateMessage adventureState;
    }
}
