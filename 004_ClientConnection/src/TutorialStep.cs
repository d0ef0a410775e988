/*
 * A step with an optional actions list and optional state and name strings, any of which may be
 * null.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class TutorialStep
  {
    [ProtoMember(1, IsRequired=false)]
    public TutorialAction[] actions = null;
    [ProtoMember(2, IsRequired=false)]
    public string state;
    [ProtoMember(3, IsRequired=false)]
    public string name;
  }
}
