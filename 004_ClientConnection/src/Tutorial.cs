/*
 * A named tutorial with a required start step and optional further steps and fail step. Version
 * and restartable are nullable, so when unset they are missing rather than 0 or false.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class Tutorial
  {
    [ProtoMember(1, IsRequired=true)]
    public string name;
    [ProtoMember(2, IsRequired=true)]
    public TutorialStep start = null;
    [ProtoMember(3, IsRequired=false)]
    public TutorialStep[] steps = null;
    [ProtoMember(4, IsRequired=false)]
    public TutorialStep fail = null;
    [ProtoMember(5, IsRequired=false)]
    public int? version;
    [ProtoMember(6, IsRequired=false)]
    public bool? restartable;
  }
}
