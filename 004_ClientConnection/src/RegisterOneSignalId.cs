/*
 * Request carrying a single required string id.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class RegisterOneSignalId
  {
    [ProtoMember(1, IsRequired=true)]
    public string id;
  }
}
