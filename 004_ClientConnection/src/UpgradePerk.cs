/*
 * Names a perk and carries a required useGold flag, which is written even when false.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class UpgradePerk
  {
    [ProtoMember(1, IsRequired=true)]
    public int perkId = 0;
    [ProtoMember(2, IsRequired=true)]
    public bool useGold = false;
  }
}
