/*
 * A reward given as a type code and a quantity, both required integers.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class RandomReward
  {
    [ProtoMember(1, IsRequired=true)]
    public int type = 0;
    [ProtoMember(2, IsRequired=true)]
    public int quantity = 0;
  }
}
