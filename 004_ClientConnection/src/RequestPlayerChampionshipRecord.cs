/*
 * Uses the same timestamp and rank key as RequestChampionshipRanking, plus the portal id of the
 * player whose record is wanted.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class RequestPlayerChampionshipRecord
  {
    [ProtoMember(1, IsRequired=true)]
    public uint timestamp = 0;
    [ProtoMember(2, IsRequired=true)]
    public string rank;
    [ProtoMember(3, IsRequired=true)]
    public string portalId;
  }
}
