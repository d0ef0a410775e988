/*
 * Holds one optional flag; null leaves tag 1 off the wire, unlike an explicit false.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class RequestChampionshipsInfo
  {
    [ProtoMember(1, IsRequired=false)]
    public bool? inResponseToPlayerAction;
  }
}
