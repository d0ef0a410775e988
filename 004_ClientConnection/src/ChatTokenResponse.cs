/*
 * Protobuf-net chat token response: a required url at field 1 and an optional repeated list of
 * nested ChatToken entries at field 2. Every ChatToken field is optional, so any of them can
 * arrive unset.
 */
using ProtoBuf;

namespace ClientConnection
{
    [ProtoContract]
    public sealed class ChatTokenResponse
    {
        [ProtoContract]
        public sealed class ChatToken
        {
            [ProtoMember(1, IsRequired = false)]
            public string channel;

            [ProtoMember(2, IsRequired = false)]
            public string token;

            /// <summary>
            /// Nullable so a missing value stays null after deserialization instead of reading as a
            /// zero lifetime.
            /// </summary>
            [ProtoMember(3, IsRequired = false)]
            public uint? ttl;
        }

        [ProtoMember(1, IsRequired = true)]
        public string url;

        /// <summary>
        /// Repeated field; when no tokens are sent, protobuf-net leaves this array null rather than
        /// empty, so readers should check for null.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public ClientConnection.ChatTokenResponse.ChatToken[] tokens;
    }
}
