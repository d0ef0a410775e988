/*
 * An action type code with optional string key-value parameters; the list can hold repeated keys,
 * since nothing here enforces unique keys.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class TutorialAction
  {
    [ProtoMember(1, IsRequired=true)]
    public int type = 0;
    [ProtoMember(2, IsRequired=false)]
    public TutorialAction.KeyValue[] parameters = null;
    [ProtoContract]
    public sealed class KeyValue
    {
      [ProtoMember(1, IsRequired=true)]
      public string key;
      [ProtoMember(2, IsRequired=true)]
      public string value;
    }
  }
}
