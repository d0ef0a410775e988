/*
 * A cup held by the player: type, the active-since and active-until values and position are always
 * written, while location, species list and rank are optional.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class OwnedCup
  {
    [ProtoMember(1, IsRequired=true)]
    public int type = 0;
    [ProtoMember(2, IsRequired=true)]
    public int activeSince = 0;
    [ProtoMember(3, IsRequired=true)]
    public int activeUntil = 0;
    [ProtoMember(4, IsRequired=true)]
    public int position = 0;
    [ProtoMember(5, IsRequired=false)]
    public int? location;
    /// <summary>
    /// An int array, so one cup can list several species ids.
    /// </summary>
    [ProtoMember(6, IsRequired=false)]
    public int[] species = null;
    [ProtoMember(7, IsRequired=false)]
    public string rank;
  }
}
