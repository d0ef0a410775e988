/*
 * Protobuf-net response that returns a required adventure state together with an optional repeated
 * list of prize ItemRefs.
 */
using ProtoBuf;

namespace ClientConnection
{
    [ProtoContract]
    public sealed class CollectAdventurePrizesResponse
    {
        [ProtoMember(1, IsRequired = true)]
        public AdventureStateMessage adventureState;

        [ProtoMember(2, IsRequired = false)]
        public ClientConnection.ItemRef[] prizes;
    }
}
