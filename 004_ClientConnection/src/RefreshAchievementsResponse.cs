/*
 * Protobuf-net response that pairs a required portal id with an optional repeated list of
 * achievement category states, which is null when none are sent.
 */
using ProtoBuf;

namespace ClientConnection
{
    [ProtoContract]
    public sealed class RefreshAchievementsResponse
    {
        [ProtoMember(1, IsRequired = true)]
        public string portalId;

        [ProtoMember(2, IsRequired = false)]
        public AchievementCategoryStateMessage[] categories;
    }
}
