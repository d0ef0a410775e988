/*
 * Names a tutorial and a required update code; step is nullable, so it can be left out entirely.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class RequestUpdateTutorial
  {
    [ProtoMember(1, IsRequired=true)]
    public string name;
    [ProtoMember(2, IsRequired=true)]
    public int update = 0;
    [ProtoMember(3, IsRequired=false)]
    public int? step;
  }
}
