/*
 * Answer to a ranking request: it echoes the timestamp and rank and returns a list of
 * ChampionshipRecord entries, with a separate player record beside the list.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class ResponseChampionshipRanking
  {
    [ProtoMember(1, IsRequired=true)]
    public uint timestamp = 0;
    [ProtoMember(2, IsRequired=true)]
    public string rank;
    [ProtoMember(3, IsRequired=false)]
    public ChampionshipRecord[] records = null;
    [ProtoMember(4, IsRequired=false)]
    public ChampionshipRecord player = null;
    /// <summary>
    /// Nullable, so a missing value stays distinct from position zero.
    /// </summary>
    [ProtoMember(5, IsRequired=false)]
    public int? maxPlayerPositionInRanking;
  }
}
