/*
 * Pairs a required tutorial name with a required item reference.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class GiveTutorialItem
  {
    [ProtoMember(1, IsRequired=true)]
    public string name;
    [ProtoMember(2, IsRequired=true)]
    public ItemRef item = null;
  }
}
