/*
 * Request carrying only one required weapon id.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class JoinWeaponParts
  {
    [ProtoMember(1, IsRequired=true)]
    public int weaponId = 0;
  }
}
