/*
 * Protobuf contracts for championship rankings. A request names a ranking by a timestamp and a
 * rank string. The response repeats both, and adds a list of ChampionshipRecord entries, the
 * asking player's own record and an optional highest position. A record ties a portalId to a
 * position, points and a country, and may hold species results, or location results with a quest
 * and mini-task states. A separate request asks for one player's record by portalId, and
 * TaskStateMessage reports progress on a single task.
 */
namespace ClientConnection
{
    #region Messages

    [global::ProtoBuf.ProtoContract]
    public sealed class RequestChampionshipRanking
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint timestamp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string rank;
    }

    [global::ProtoBuf.ProtoContract]
    public sealed class ResponseChampionshipRanking
    {
        /// <summary>
        /// Fields 1 and 2 carry the same tags and types as in RequestChampionshipRanking.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint timestamp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string rank;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public ChampionshipRecord[] records;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public ChampionshipRecord player;
        /// <summary>
        /// This field is nullable, so a response without field 5 leaves null rather than 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int? maxPlayerPositionInRanking;
    }

    [global::ProtoBuf.ProtoContract]
    public sealed class ChampionshipRecord
    {
        /// <summary>
        /// portalId, position, points and country are required; species and location are optional
        /// sub-records.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string portalId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public uint position;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float points;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public SpeciesRecord species;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public LocationRecord location;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public string country;

        [global::ProtoBuf.ProtoContract]
        public sealed class SpeciesRecord
        {
            /// <summary>
            /// SpeciesRecord and LocationRecord both list HuntedAnimalForSummary entries; only the
            /// location form adds questId and task states.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
            public HuntedAnimalForSummary[] species;
        }

        [global::ProtoBuf.ProtoContract]
        public sealed class LocationRecord
        {
            [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
            public HuntedAnimalForSummary[] animals;
            /// <summary>
            /// Nullable for the same reason: an absent quest id reads as null, not 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
            public int? questId;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
            public MiniTaskState[] tasks;

            [global::ProtoBuf.ProtoContract]
            public sealed class MiniTaskState
            {
                [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
                public int taskId;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
                public uint state;
            }
        }
    }

    [global::ProtoBuf.ProtoContract]
    public sealed class RequestPlayerChampionshipRecord
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint timestamp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string rank;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string portalId;
    }

    [global::ProtoBuf.ProtoContract]
    public sealed class TaskStateMessage
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int idTask;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public uint state;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public uint actionsAccomplished;
    }

    #endregion
}
