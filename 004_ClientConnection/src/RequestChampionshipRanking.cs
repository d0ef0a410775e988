/*
 * Asks for a ranking identified by an unsigned timestamp and a rank string.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class RequestChampionshipRanking
  {
    [ProtoMember(1, IsRequired=true)]
    public uint timestamp = 0;
    [ProtoMember(2, IsRequired=true)]
    public string rank;
  }
}
