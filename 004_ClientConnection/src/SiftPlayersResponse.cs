/*
 * Returns a list of portal ids with the same shape as SiftPlayersRequest.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class SiftPlayersResponse
  {
    [ProtoMember(1, IsRequired=false)]
    public string[] portalIds = null;
  }
}
