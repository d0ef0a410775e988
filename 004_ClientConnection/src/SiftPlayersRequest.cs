/*
 * Sends a list of portal ids; both null and empty leave tag 1 off the wire.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class SiftPlayersRequest
  {
    [ProtoMember(1, IsRequired=false)]
    public string[] portalIds = null;
  }
}
