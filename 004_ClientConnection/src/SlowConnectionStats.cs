/*
 * Two required integers: one for during a hunt and one for all other time.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class SlowConnectionStats
  {
    [ProtoMember(1, IsRequired=true)]
    public int duringHunt = 0;
    [ProtoMember(2, IsRequired=true)]
    public int other = 0;
  }
}
