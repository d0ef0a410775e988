/*
 * Protobuf contracts for tournaments. An empty info request is answered with the active
 * tournament, if any, and the unlock state of each region. A join request for a region is answered
 * with the tournament joined. ActiveTournament gives its time limits in seconds, the region, an
 * optional location and species, rewards and ChampionshipRecord standings.
 */
namespace ClientConnection
{
    #region Messages

    /// <summary>
    /// This message has no fields, so its protobuf body is empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class RequestTournamentInfo
    {

    }

    [global::ProtoBuf.ProtoContract]
    public sealed class ResponseTournamentInfo
    {
        /// <summary>
        /// Optional, so it is null when the response leaves field 1 out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public ActiveTournament activeTournament;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public RegionInfo[] regions;

        [global::ProtoBuf.ProtoContract]
        public sealed class RegionInfo
        {
            [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            public int regionId;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
            public bool unlocked;
        }
    }

    [global::ProtoBuf.ProtoContract]
    public sealed class RequestJoinTournament
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int regionId;
    }

    [global::ProtoBuf.ProtoContract]
    public sealed class ResponseJoinTournament
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public ActiveTournament activeTournament;
    }

    [global::ProtoBuf.ProtoContract]
    public sealed class ActiveTournament
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int secondsToFinish;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int secondsForRecruitment;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int regionId;
        /// <summary>
        /// Nullable ints: a tournament may leave location and species unset, which reads as null
        /// rather than 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int? locationId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int? speciesId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public ChampionshipReward[] rewards;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public ChampionshipRecord[] records;
    }

    #endregion
}
