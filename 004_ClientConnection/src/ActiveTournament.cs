/*
 * Protobuf-net contract for a running tournament, used by both the join and info responses. The
 * three integers are always written, while location, species, rewards and records may be missing.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class ActiveTournament
  {
    [ProtoMember(1, IsRequired=true)]
    public int secondsToFinish = 0;
    [ProtoMember(2, IsRequired=true)]
    public int secondsForRecruitment = 0;
    [ProtoMember(3, IsRequired=true)]
    public int regionId = 0;
    /// <summary>
    /// Null means tag 4 never arrived, which is distinct from an explicit 0.
    /// </summary>
    [ProtoMember(4, IsRequired=false)]
    public int? locationId;
    [ProtoMember(5, IsRequired=false)]
    public int? speciesId;
    [ProtoMember(6, IsRequired=false)]
    public ChampionshipReward[] rewards = null;
    [ProtoMember(7, IsRequired=false)]
    public ChampionshipRecord[] records = null;
  }
}
