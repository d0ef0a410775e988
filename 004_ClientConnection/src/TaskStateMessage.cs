/*
 * Reports a task id with an unsigned state and an unsigned count of accomplished actions, all
 * required, so neither count can be negative.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class TaskStateMessage
  {
    [ProtoMember(1, IsRequired=true)]
    public int idTask = 0;
    [ProtoMember(2, IsRequired=true)]
    public uint state = 0;
    [ProtoMember(3, IsRequired=true)]
    public uint actionsAccomplished = 0;
  }
}
