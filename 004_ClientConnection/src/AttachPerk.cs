/*
 * Request naming a perk, a weapon and a slot index; all three are required integers.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class AttachPerk
  {
    [ProtoMember(1, IsRequired=true)]
    public int perkId = 0;
    [ProtoMember(2, IsRequired=true)]
    public int weaponId = 0;
    [ProtoMember(3, IsRequired=true)]
    public int slotIdx = 0;
  }
}
