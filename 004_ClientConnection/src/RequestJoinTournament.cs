/*
 * Request carrying only the required id of a region.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class RequestJoinTournament
  {
    [ProtoMember(1, IsRequired=true)]
    public int regionId = 0;
  }
}
