/*
 * Protobuf-net response holding an optional repeated list of social profiles. Each profile has a
 * required portal id and name and a nullable level.
 */
using ProtoBuf;

namespace ClientConnection
{
    [ProtoContract]
    public sealed class SocialProfileResponse
    {
        [ProtoContract]
        public sealed class SocialProfile
        {
            [ProtoMember(1, IsRequired = true)]
            public string portalId;

            [ProtoMember(2, IsRequired = true)]
            public string name;

            /// <summary>
            /// Nullable, so a profile without a level stays null instead of reading as level 0.
            /// </summary>
            [ProtoMember(3, IsRequired = false)]
            public int? level;
        }

        [ProtoMember(1, IsRequired = false)]
        public ClientConnection.SocialProfileResponse.SocialProfile[] socialProfiles;
    }
}
