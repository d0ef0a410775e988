/*
 * Reports a current championship, a list of previous ones and an optional delay before the next
 * query. Each Championship holds unsigned activeSince and activeUntil values, signed countdowns to
 * start and finish, an optional starting rank, and RankedChampionship entries. Each entry has a
 * required rank string and optional description, location, species and reward tiers.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class ResponseChampionshipsInfo
  {
    [ProtoMember(1, IsRequired=false)]
    public ResponseChampionshipsInfo.Championship current = null;
    [ProtoMember(2, IsRequired=false)]
    public ResponseChampionshipsInfo.Championship[] previous = null;
    /// <summary>
    /// Null when tag 3 is missing, so callers must check HasValue before using it.
    /// </summary>
    [ProtoMember(3, IsRequired=false)]
    public int? nextQuerySeconds;
    [ProtoContract]
    public sealed class Championship
    {
      [ProtoMember(1, IsRequired=true)]
      public uint activeSince = 0;
      [ProtoMember(2, IsRequired=true)]
      public uint activeUntil = 0;
      [ProtoMember(3, IsRequired=false)]
      public ResponseChampionshipsInfo.Championship.RankedChampionship[] ranked = null;
      [ProtoMember(4, IsRequired=false)]
      public string playerStartRank;
      /// <summary>
      /// These are signed, unlike activeSince and activeUntil, so negative values can be carried.
      /// </summary>
      [ProtoMember(5, IsRequired=true)]
      public int secondsToStart = 0;
      [ProtoMember(6, IsRequired=true)]
      public int secondsToFinish = 0;
      [ProtoContract]
      public sealed class RankedChampionship
      {
        [ProtoMember(1, IsRequired=true)]
        public string rank;
        [ProtoMember(2, IsRequired=false)]
        public string description;
        [ProtoMember(3, IsRequired=false)]
        public LocationRef location = null;
        [ProtoMember(4, IsRequired=false)]
        public SpeciesRef[] species = null;
        /// <summary>
        /// Reuses the top-level ChampionshipReward tiers with begin and end bounds.
        /// </summary>
        [ProtoMember(5, IsRequired=false)]
        public ChampionshipReward[] rewards = null;
      }
    }
  }
}
