/*
 * Protobuf-net contract for an achievement category: a required common block plus optional tasks,
 * rewards, asset bundle and requirements, identified on the wire by tags 1 to 5.
 */
namespace ClientConnection
{
  using ProtoBuf;
  [ProtoContract]
  public sealed class AchievementCategory
  {
    [ProtoMember(1, IsRequired=true)]
    public Common common = null;
    [ProtoMember(2, IsRequired=false)]
    public Task[] tasks = null;
    [ProtoMember(3, IsRequired=false)]
    public Rewards[] rewards = null;
    [ProtoMember(4, IsRequired=false)]
    public AssetBundle bundle = null;
    [ProtoMember(5, IsRequired=false)]
    public Requirements requirements = null;
  }
}
